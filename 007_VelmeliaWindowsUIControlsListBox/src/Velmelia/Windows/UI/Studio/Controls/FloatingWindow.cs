/*
 * A tool window hosts the control made for a StudioFloatSite. The constructor restores the
 * window's size and place from the site. A dimension with no fixed positive length sizes to its
 * content, and with no stored place the window is centred on its owner. After that,
 * OnLocationChanged and OnRenderSizeChanged write the window's current place (relative to a
 * display) and its pixel size back to the site. OnClosed releases the content so its pages can be
 * shown elsewhere.
 */
using System;
using System.Windows;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// The window of a float site: it shows what floats in the site, at the site's floating
    /// size and place, and keeps the site's place and size as the user moves and sizes it.
    /// Everything inside it has IsFloating true.
    /// </summary>
    public class FloatingWindow : Window
    {
        /// <summary>
        /// The Inherits option makes every element inside the window read true once the window
        /// itself is set.
        /// </summary>
        public static readonly DependencyProperty IsFloatingProperty =
            DependencyProperty.RegisterAttached("IsFloating", typeof(bool), typeof(FloatingWindow),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        public static bool GetIsFloating(DependencyObject element)
        {
            return (bool)element.GetValue(IsFloatingProperty);
        }

        public static void SetIsFloating(DependencyObject element, bool value)
        {
            element.SetValue(IsFloatingProperty, value);
        }

        public FloatingWindow(StudioFloatSite site)
        {
            PageSite = site;
            SetIsFloating(this, true);
            ShowInTaskbar = false;
            WindowStyle = WindowStyle.ToolWindow;
            // The title is the text of the first page found in the site, or empty when the site
            // holds no page.
            Title = site.Find(o => o is StudioPage)?.ToString() ?? string.Empty;

            SplitterLengths size = site.FloatingSize;
            // For example, Width 300 in Pixel gives Width = 300, while 0 or Auto adds Width to
            // SizeToContent. The flags are ORed so that height can add its own.
            if (size.Width.Value > 0 && size.Width.SplitterUnitType != SplitterUnitType.Auto)
            {
                Width = size.Width.Value;
            }
            else
            {
                SizeToContent |= SizeToContent.Width;
            }
            if (size.Height.Value > 0 && size.Height.SplitterUnitType != SplitterUnitType.Auto)
            {
                Height = size.Height.Value;
            }
            else
            {
                SizeToContent |= SizeToContent.Height;
            }
            // NaN in either coordinate means no place is stored.
            if (!double.IsNaN(site.FloatingLeft) && !double.IsNaN(site.FloatingTop))
            {
                // The profile keeps the place relative to the display the window stood on.
                Point position = MonitorHelper.RelativePositionToAbsolutePosition(site.Display, site.FloatingLeft, site.FloatingTop);
                WindowStartupLocation = WindowStartupLocation.Manual;
                Left = position.X;
                Top = position.Y;
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            // The content is created last, after the size and start location are settled.
            Content = StudioControlFactory.CreateControl(site);
        }

        /// <summary>The float site that the window shows.</summary>
        public StudioFloatSite PageSite { get; private set; }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            StudioControlFactory.Release(Content);
            // Clearing Content leaves the window holding nothing after the release.
            Content = null;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // The display is passed by ref, and whatever the helper leaves in it is stored in the
            // site together with the relative left and top.
            int display = PageSite.Display;
            Rect relative = Rect.Empty;
            MonitorHelper.AbsoluteRectToRelativeRect(Left, Top, ActualWidth, ActualHeight, ref display, ref relative);
            PageSite.Display = display;
            PageSite.FloatingLeft = relative.Left;
            PageSite.FloatingTop = relative.Top;
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // The size is stored in pixels, so a window built later from this site gets fixed
            // dimensions instead of sizing to its content.
            PageSite.FloatingSize = new SplitterLengths(
                new SplitterLength(ActualWidth, SplitterUnitType.Pixel),
                new SplitterLength(ActualHeight, SplitterUnitType.Pixel));
        }
    }
}
