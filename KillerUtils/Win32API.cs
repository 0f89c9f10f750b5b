using System;
using System.Runtime.InteropServices;

namespace KillerUtils
{
    public static class Win32API
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string strClassName, string strWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern uint RegisterWindowMessage(string strMessage);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool PostMessage(IntPtr hWnd, uint uiMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Gives the installed memory in kilobytes.
        /// </summary>
        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetPhysicallyInstalledSystemMemory(ref long lTotalMemoryInKilobytes);
    }
}
