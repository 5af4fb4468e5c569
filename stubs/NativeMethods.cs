// Stand-in for user32's low-level keyboard hook (src/NativeMethods.cs on Windows). Away from Windows
// there is neither a global hook nor another program to type into, so SetWindowsHookEx keeps the
// procedure and opens the TargetWindow, and each key pressed there goes to the procedure as Windows
// sends it.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CaldaLia
{
    static class NativeMethods
    {
        static KeyboardHook.LowLevelKeyboardProc procedure;

        public static IntPtr SetWindowsHookEx(int idHook, KeyboardHook.LowLevelKeyboardProc lpfn, IntPtr hMod, uint dwThreadId)
        {
            procedure = lpfn;
            new TargetWindow().Show();
            return (IntPtr)1;
        }

        public static bool UnhookWindowsHookEx(IntPtr hhk)
        {
            procedure = null;
            return true;
        }

        public static IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam)
        {
            return IntPtr.Zero;
        }

        public static IntPtr GetModuleHandle(string lpModuleName)
        {
            return IntPtr.Zero;
        }

        // Hands a key pressed in the TargetWindow to the hook procedure (WM_KEYDOWN 0x100 or
        // WM_KEYUP 0x101); true when the procedure swallowed it.
        internal static bool Press(Keys key, int message)
        {
            if (procedure == null)
                return false;
            var info = new KeyboardHook.KBDLLHOOKSTRUCT { vkCode = (uint)(key == Keys.ShiftKey ? Keys.LShiftKey : key) };
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(info));
            try
            {
                Marshal.StructureToPtr(info, lParam, false);
                return procedure(0, (IntPtr)message, lParam) != IntPtr.Zero;
            }
            finally
            {
                Marshal.FreeHGlobal(lParam);
            }
        }
    }
}
