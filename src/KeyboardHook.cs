using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CaldaLia
{
    /// <summary>
    /// A global low-level keyboard hook: raises KeyDown and KeyUp for every key pressed in any
    /// program, and swallows a key whose handler set Handled. Keys that SendKeys injects pass on
    /// untouched.
    /// </summary>
    class KeyboardHook : IDisposable
    {
        const int WH_KEYBOARD_LL = 13;
        const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105;
        /// <summary>
        /// Keys sent by SendKeys carry this flag. Without the test below, the text the handlers
        /// send would come back through the hook as new key presses.
        /// </summary>
        const uint LLKHF_INJECTED = 0x10;

        public delegate IntPtr LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);

        [StructLayout(LayoutKind.Sequential)]
        public struct KBDLLHOOKSTRUCT
        {
            public uint vkCode;
            public uint scanCode;
            public uint flags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        // Kept in a field so that the collector does not take the procedure while Windows calls it.
        readonly LowLevelKeyboardProc proc;
        readonly IntPtr hookHandle;

        public KeyboardHook()
        {
            proc = HookProc;
            // Windows calls a low-level hook on this thread through its message loop, so the
            // creating thread has to keep pumping messages.
            hookHandle = NativeMethods.SetWindowsHookEx(WH_KEYBOARD_LL, proc, NativeMethods.GetModuleHandle(null), 0);
        }

        IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // A negative nCode has to be passed on without being processed.
            if (nCode >= 0)
            {
                var info = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(KBDLLHOOKSTRUCT));
                if ((info.flags & LLKHF_INJECTED) == 0)
                {
                    // KeyData holds only the virtual-key code, so no modifier flags are set.
                    var e = new KeyEventArgs((Keys)info.vkCode);
                    int message = wParam.ToInt32();
                    if (message == WM_KEYDOWN || message == WM_SYSKEYDOWN)
                        KeyDown?.Invoke(this, e);
                    else if (message == WM_KEYUP || message == WM_SYSKEYUP)
                        KeyUp?.Invoke(this, e);
                    // A nonzero return keeps the key from reaching later hooks and the focused
                    // window.
                    if (e.Handled)
                        return (IntPtr)1;
                }
            }
            return NativeMethods.CallNextHookEx(hookHandle, nCode, wParam, lParam);
        }

        public void Dispose()
        {
            NativeMethods.UnhookWindowsHookEx(hookHandle);
        }
    }
}
