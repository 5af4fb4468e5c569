using System;
using System.Runtime.InteropServices;

namespace CaldaLia
{
    /// <summary>
    /// P/Invoke declarations for the hook calls. Each signature has to match its Win32 function.
    /// </summary>
    static class NativeMethods
    {
        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why a zero handle came back.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetWindowsHookEx(int idHook, KeyboardHook.LowLevelKeyboardProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        public static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr GetModuleHandle(string lpModuleName);
    }
}
