using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;

namespace Velmelia.Windows.UI
{
    /// <summary>
    /// The attached displays, numbered in the order Windows enumerates them, with their areas in
    /// WPF's logical units (device pixels over the system dpi), and window positions stored relative
    /// to a display.
    /// </summary>
    public static class MonitorHelper
    {
        private const uint MONITOR_DEFAULTTONEAREST = 2;
        private const uint MONITORINFOF_PRIMARY = 1;
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;

        /// <summary>
        /// The display nearest the window: its area and work area in device pixels.
        /// </summary>
        public static MONITORINFO MonitorInfoFromWindow(IntPtr hwnd)
        {
            IntPtr monitor = Win32Methods.MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);
            var info = new MONITORINFO { cbSize = Marshal.SizeOf(typeof(MONITORINFO)) };
            Win32Methods.GetMonitorInfo(monitor, ref info);
            return info;
        }

        public static int DisplayCount
        {
            get { return GetMonitors().Count; }
        }

        /// <summary>
        /// The number of the primary display; 0 when none says it is primary.
        /// </summary>
        public static int DefaultDisplayIndex
        {
            get
            {
                List<MONITORINFO> monitors = GetMonitors();
                for (int i = 0; i < monitors.Count; i++)
                {
                    if ((monitors[i].dwFlags & MONITORINFOF_PRIMARY) != 0)
                    {
                        return i;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// The area of the display in logical units; the primary display's for a number that is
        /// not attached.
        /// </summary>
        public static Rect FindMonitorRectFromDisplay(int display)
        {
            List<MONITORINFO> monitors = GetMonitors();
            if (monitors.Count == 0)
            {
                return Rect.Empty;
            }
            if (display < 0 || display >= monitors.Count)
            {
                display = DefaultDisplayIndex;
            }
            return ToLogical(monitors[display].rcMonitor.WPFRectValue);
        }

        /// <summary>
        /// A position relative to the display's top left corner, as a position on the desktop.
        /// </summary>
        public static Point RelativePositionToAbsolutePosition(int display, double x, double y)
        {
            Rect monitor = FindMonitorRectFromDisplay(display);
            if (monitor.IsEmpty)
            {
                return new Point(x, y);
            }
            return new Point(monitor.Left + x, monitor.Top + y);
        }

        /// <summary>
        /// The display that holds the larger part of the rectangle (the primary one when none
        /// does), and the rectangle relative to that display's top left corner.
        /// </summary>
        public static void AbsoluteRectToRelativeRect(double left, double top, double width, double height, ref int displayID, ref Rect relative)
        {
            var rect = new Rect(left, top, Math.Max(0.0, width), Math.Max(0.0, height));
            List<MONITORINFO> monitors = GetMonitors();
            int best = -1;
            double bestArea = 0.0;
            for (int i = 0; i < monitors.Count; i++)
            {
                Rect overlap = Rect.Intersect(rect, ToLogical(monitors[i].rcMonitor.WPFRectValue));
                double area = overlap.IsEmpty ? 0.0 : overlap.Width * overlap.Height;
                if (area > bestArea)
                {
                    bestArea = area;
                    best = i;
                }
            }
            displayID = best >= 0 ? best : DefaultDisplayIndex;
            Rect monitor = FindMonitorRectFromDisplay(displayID);
            relative = monitor.IsEmpty ? rect : new Rect(left - monitor.Left, top - monitor.Top, rect.Width, rect.Height);
        }

        private static List<MONITORINFO> GetMonitors()
        {
            var monitors = new List<MONITORINFO>();
            Win32Methods.MonitorEnumProc callback = (hMonitor, hdc, lprcMonitor, dwData) =>
            {
                var info = new MONITORINFO { cbSize = Marshal.SizeOf(typeof(MONITORINFO)) };
                if (Win32Methods.GetMonitorInfo(hMonitor, ref info))
                {
                    monitors.Add(info);
                }
                return true;
            };
            Win32Methods.EnumDisplayMonitors(IntPtr.Zero, IntPtr.Zero, callback, IntPtr.Zero);
            GC.KeepAlive(callback);
            return monitors;
        }

        private static Rect ToLogical(Rect device)
        {
            IntPtr hdc = GetDC(IntPtr.Zero);
            double dpiX = GetDeviceCaps(hdc, LOGPIXELSX);
            double dpiY = GetDeviceCaps(hdc, LOGPIXELSY);
            ReleaseDC(IntPtr.Zero, hdc);
            if (dpiX <= 0.0 || dpiY <= 0.0)
            {
                return device;
            }
            return new Rect(device.Left * 96.0 / dpiX, device.Top * 96.0 / dpiY, device.Width * 96.0 / dpiX, device.Height * 96.0 / dpiY);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
    }
}
