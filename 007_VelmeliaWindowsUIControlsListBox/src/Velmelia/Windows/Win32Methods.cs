/*
 * Declares user32 and kernel32 calls for window placement, window styles, window and monitor
 * enumeration, and cursor and message input, plus three managed helpers. GetCursorPos wraps the
 * native call through a private POINT layout and returns its integer screen pixels as a WPF Point.
 * GetXLParam and GetYLParam unpack signed 16-bit coordinates from a message parameter. After a
 * failed call to a function marked SetLastError, Marshal.GetLastWin32Error reads the Win32 error.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Velmelia.Windows
{
    /// <summary>
    /// The user32 and kernel32 functions the windows and popups call directly.
    /// </summary>
    public static class Win32Methods
    {
        public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        internal delegate bool MonitorEnumProc(IntPtr hMonitor, IntPtr hdc, IntPtr lprcMonitor, IntPtr dwData);

        /// <summary>
        /// Holds only the extended-style index, which is passed as nIndex to GetWindowLong and
        /// SetWindowLong.
        /// </summary>
        public enum GWL
        {
            GWL_EXSTYLE = -20
        }

        /// <summary>
        /// Passed as hWndInsertAfter to SetWindowPos to place a window above all non-topmost
        /// windows; HWND_NOTOPMOST places it back among them.
        /// </summary>
        public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        public static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);

        /// <summary>
        /// Sequential layout matches the native two-int POINT, so the out parameter fills X and
        /// then Y.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        /// <summary>
        /// The cursor position in screen (device) pixels.
        /// </summary>
        public static Point GetCursorPos()
        {
            POINT point;
            // A failed native call makes this return the point (0,0).
            if (!NativeGetCursorPos(out point))
            {
                return new Point();
            }
            return new Point(point.X, point.Y);
        }

        /// <summary>
        /// The signed x coordinate packed in the low word of a message parameter.
        /// </summary>
        public static int GetXLParam(IntPtr lParam)
        {
            // Converting to long first works for both 32- and 64-bit IntPtr; the short cast keeps
            // the low 16 bits as signed, so 0x0005FFF6 gives -10.
            return unchecked((short)(long)lParam);
        }

        /// <summary>
        /// The signed y coordinate packed in the high word of a message parameter.
        /// </summary>
        public static int GetYLParam(IntPtr lParam)
        {
            // Shifting by 16 brings the high word down, and the short cast keeps its sign, so
            // 0x0005FFF6 gives 5.
            return unchecked((short)((long)lParam >> 16));
        }

        /// <summary>
        /// The EntryPoint lets the public managed GetCursorPos above keep the native function's
        /// name.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool NativeGetCursorPos(out POINT lpPoint);

        [DllImport("user32.dll")]
        public static extern IntPtr GetCapture();

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongW", SetLastError = true)]
        public static extern int GetWindowLong(IntPtr hWnd, GWL nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongW", SetLastError = true)]
        public static extern int SetWindowLong(IntPtr hWnd, GWL nIndex, int dwNewLong);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        /// <summary>
        /// Packs x in the low word and y in the high word, the layout GetXLParam and GetYLParam
        /// unpack once the value is wrapped in an IntPtr.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetMessagePos();

        [DllImport("user32.dll")]
        public static extern int GetDoubleClickTime();

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool EnumThreadWindows(uint dwThreadId, EnumWindowsProc lpfn, IntPtr lParam);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("kernel32.dll")]
        public static extern uint GetCurrentThreadId();

        [DllImport("user32.dll")]
        internal static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool GetMonitorInfo(IntPtr hMonitor, ref MONITORINFO lpmi);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool EnumDisplayMonitors(IntPtr hdc, IntPtr lprcClip, MonitorEnumProc lpfnEnum, IntPtr dwData);
    }
}
