using System.Windows;
using System.Windows.Media;

namespace Velmelia.Windows.UI
{
    /// <summary>
    /// Converts between WPF's logical units (1/96 inch) and device pixels. A dpi is given as a
    /// Point of the horizontal and vertical pixels per inch (see ToPoint).
    /// </summary>
    public static class Win32Dpi
    {
        private const double LogicalDpi = 96.0;

        public static Point ToPoint(DpiScale dpi)
        {
            return new Point(dpi.PixelsPerInchX, dpi.PixelsPerInchY);
        }

        public static double LogicalPixelsToDeviceX(double logical, Point dpi)
        {
            return logical * dpi.X / LogicalDpi;
        }

        public static double LogicalPixelsToDeviceY(double logical, Point dpi)
        {
            return logical * dpi.Y / LogicalDpi;
        }

        public static Size LogicalSizeToDevice(Size logical, Point dpi)
        {
            return new Size(LogicalPixelsToDeviceX(logical.Width, dpi), LogicalPixelsToDeviceY(logical.Height, dpi));
        }

        public static Point DevicePixelsToLogical(Point device, Point dpi)
        {
            return new Point(device.X * LogicalDpi / dpi.X, device.Y * LogicalDpi / dpi.Y);
        }

        /// <summary>
        /// A point in the visual's logical units, in device pixels at the visual's dpi.
        /// </summary>
        public static Point LogicalToDeviceUnits(Visual visual, Point logical)
        {
            Point dpi = ToPoint(VisualTreeHelper.GetDpi(visual));
            return new Point(LogicalPixelsToDeviceX(logical.X, dpi), LogicalPixelsToDeviceY(logical.Y, dpi));
        }

        /// <summary>
        /// Places the window's left edge at a screen position given in device pixels.
        /// </summary>
        public static void SetDeviceLeft(Window window, double deviceLeft)
        {
            window.Left = deviceLeft * LogicalDpi / VisualTreeHelper.GetDpi(window).PixelsPerInchX;
        }

        public static void SetDeviceTop(Window window, double deviceTop)
        {
            window.Top = deviceTop * LogicalDpi / VisualTreeHelper.GetDpi(window).PixelsPerInchY;
        }

        public static void SetDevicePosition(Window window, double deviceLeft, double deviceTop)
        {
            SetDeviceLeft(window, deviceLeft);
            SetDeviceTop(window, deviceTop);
        }
    }
}
