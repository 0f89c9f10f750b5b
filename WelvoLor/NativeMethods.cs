using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace WelvoLor
{
    /// <summary>
    /// kernel32/user32 calls of the named-pipe client. GetLastError reads the error the marshaller
    /// saved for the last call declared with SetLastError.
    /// </summary>
    internal static class NativeMethods
    {
        internal const uint INVALID_FILE_ATTRIBUTES = 0xFFFFFFFF;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern uint GetFileAttributes(string lpFileName);

        internal static uint GetLastError()
        {
            return (uint)Marshal.GetLastWin32Error();
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool SetNamedPipeHandleState(SafeFileHandle hNamedPipe, IntPtr lpMode, IntPtr lpMaxCollectionCount, IntPtr lpCollectDataTimeout);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool WriteFile(SafeFileHandle hFile, IntPtr lpBuffer, int nNumberOfBytesToWrite, out int lpNumberOfBytesWritten, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool ReadFile(SafeFileHandle hFile, IntPtr lpBuffer, int nNumberOfBytesToRead, out int lpNumberOfBytesRead, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool PeekNamedPipe(SafeFileHandle hNamedPipe, IntPtr lpBuffer, int nBufferSize, out int lpBytesRead, out int lpTotalBytesAvail, out int lpBytesLeftThisMessage);

        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]
        static extern void SwitchToThisWindowNative(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// Mono's user32 lacks the call; the window then stays where it is.
        /// </summary>
        internal static void SwitchToThisWindow(IntPtr hWnd, bool fAltTab)
        {
            try
            {
                SwitchToThisWindowNative(hWnd, fAltTab);
            }
            catch (TypeLoadException)
            {
            }
        }

        [DllImport("user32.dll")]
        internal static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
    }
}
