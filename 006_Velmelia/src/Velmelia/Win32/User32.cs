using System;
using System.Runtime.InteropServices;

namespace Velmelia.Win32
{
    /// <summary>
    /// Functions of user32.dll that the other parts call.
    /// </summary>
    public static class User32
    {
        /// <summary>
        /// Brings the window to the foreground and activates it.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
