using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Velmelia.Windows.UI
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// The visual parent of a Visual or Visual3D; for content elements (a Run, a Hyperlink),
        /// which have none, the logical parent. A visual without a visual parent (the root of a
        /// popup) also falls back to its logical parent.
        /// </summary>
        public static DependencyObject GetVisualOrLogicalParent(this DependencyObject element)
        {
            if (element == null)
            {
                return null;
            }
            if (element is Visual || element is Visual3D)
            {
                DependencyObject visualParent = VisualTreeHelper.GetParent(element);
                if (visualParent != null)
                {
                    return visualParent;
                }
            }
            return LogicalTreeHelper.GetParent(element);
        }

        /// <summary>
        /// Whether the window of the handle stands below the other one in the stacking order
        /// (the other is met walking up from it).
        /// </summary>
        public static bool IsBelow(this IntPtr handle, IntPtr other)
        {
            for (IntPtr above = Win32Methods.GetWindow(handle, GW_HWNDPREV); above != IntPtr.Zero; above = Win32Methods.GetWindow(above, GW_HWNDPREV))
            {
                if (above == other)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Whether the value is no real number: NaN or an infinity.</summary>
        public static bool IsNonreal(this double value)
        {
            return double.IsNaN(value) || double.IsInfinity(value);
        }

        /// <summary>A size in the visual's logical units, in device pixels at the visual's dpi.</summary>
        public static Size LogicalToDeviceUnits(this Visual visual, Size logical)
        {
            Point device = Win32Dpi.LogicalToDeviceUnits(visual, new Point(logical.Width, logical.Height));
            return new Size(device.X, device.Y);
        }

        /// <summary>Whether the visual stands in a window (has a presentation source) now.</summary>
        public static bool IsConnectedToPresentationSource(this Visual visual)
        {
            return PresentationSource.FromVisual(visual) != null;
        }

        /// <summary>
        /// Puts the window's top-left corner at a screen position in device pixels, keeping its
        /// size and stacking place; the flags are added to the SetWindowPos flags. A window that
        /// has no handle yet is placed through its logical position.
        /// </summary>
        public static void SetDevicePosition(this Window window, double deviceLeft, double deviceTop, uint flags)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            if (handle == IntPtr.Zero)
            {
                Win32Dpi.SetDevicePosition(window, deviceLeft, deviceTop);
                return;
            }
            Win32Methods.SetWindowPos(handle, IntPtr.Zero, (int)Math.Round(deviceLeft), (int)Math.Round(deviceTop), 0, 0,
                SWP_NOSIZE | SWP_NOZORDER | SWP_NOACTIVATE | flags);
        }

        /// <summary>
        /// Whether the element stands above the other in the logical tree (is one of its logical
        /// parents). An element is not its own ancestor.
        /// </summary>
        public static bool IsLogicalAncestorOf(this DependencyObject element, DependencyObject descendant)
        {
            if (element == null || descendant == null)
            {
                return false;
            }
            for (DependencyObject parent = LogicalTreeHelper.GetParent(descendant); parent != null; parent = LogicalTreeHelper.GetParent(parent))
            {
                if (ReferenceEquals(parent, element))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The middle of the rectangle.</summary>
        public static Point Center(this Rect rect)
        {
            return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
        }

        private const uint GW_HWNDPREV = 3;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOACTIVATE = 0x0010;
    }
}
