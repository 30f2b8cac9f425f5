using System.Runtime.InteropServices;
using System.Windows;

namespace Velmelia.Windows
{
    /// <summary>
    /// The Win32 RECT: edges in device pixels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public Rect WPFRectValue
        {
            get { return new Rect(Left, Top, Right - Left, Bottom - Top); }
        }
    }

    /// <summary>
    /// The Win32 MONITORINFO: a display's whole area and its work area, in device pixels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MONITORINFO
    {
        public int cbSize;
        public RECT rcMonitor;
        public RECT rcWork;
        public uint dwFlags;
    }
}
