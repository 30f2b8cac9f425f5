using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// A see-through window laid over an element that a dragged pinnable window may be pinned
    /// against; its content (from the style keyed by this type) holds the pinning dock adorners,
    /// which are given the adorned element and the direction of this window.
    /// </summary>
    public class PinningAdornerWindow : Window
    {
        public static readonly DependencyProperty AreInnerHorizontalTargetsEnabledProperty =
            DependencyProperty.Register(nameof(AreInnerHorizontalTargetsEnabled), typeof(bool), typeof(PinningAdornerWindow),
                new PropertyMetadata(true));

        public PinningAdornerWindow(IntPtr owner)
        {
            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            Background = Brushes.Transparent;
            ShowInTaskbar = false;
            ShowActivated = false;
            ResizeMode = ResizeMode.NoResize;
            new WindowInteropHelper(this).Owner = owner;
            SetResourceReference(StyleProperty, typeof(PinningAdornerWindow));
        }

        /// <summary>The element the window stands over.</summary>
        public FrameworkElement AdornedElement { get; set; }

        /// <summary>The direction of the adorned element that this window offers.</summary>
        public DockDirection DockDirection { get; set; }

        /// <summary>Whether the inner horizontal places (left and right of the middle) are offered.</summary>
        public bool AreInnerHorizontalTargetsEnabled
        {
            get { return (bool)GetValue(AreInnerHorizontalTargetsEnabledProperty); }
            set { SetValue(AreInnerHorizontalTargetsEnabledProperty, value); }
        }

        /// <summary>
        /// Lays the window over the adorned element, hands the element and direction to its
        /// adorners, and shows it just above the window before it (the previous adorner layer)
        /// in the stacking order.
        /// </summary>
        public void PrepareAndShow(PinningAdornerWindow previous)
        {
            if (AdornedElement == null || PresentationSource.FromVisual(AdornedElement) == null)
            {
                PrepareAndHide();
                return;
            }
            Point topLeft = AdornedElement.PointToScreen(new Point(0, 0));
            Point bottomRight = AdornedElement.PointToScreen(new Point(AdornedElement.ActualWidth, AdornedElement.ActualHeight));
            if (!IsVisible)
            {
                Show();
            }
            foreach (PinningDockAdorner adorner in FindAdorners(this))
            {
                adorner.AdornedElement = AdornedElement;
                adorner.DockDirection = DockDirection;
            }
            IntPtr handle = new WindowInteropHelper(this).Handle;
            IntPtr insertAfter = previous != null ? new WindowInteropHelper(previous).Handle : Win32Methods.HWND_TOPMOST;
            Win32Methods.SetWindowPos(handle, insertAfter,
                (int)topLeft.X, (int)topLeft.Y, (int)(bottomRight.X - topLeft.X), (int)(bottomRight.Y - topLeft.Y),
                SWP_NOACTIVATE);
        }

        public void PrepareAndHide()
        {
            Hide();
            AdornedElement = null;
        }

        private const uint SWP_NOACTIVATE = 0x0010;

        private static System.Collections.Generic.IEnumerable<PinningDockAdorner> FindAdorners(DependencyObject parent)
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is PinningDockAdorner adorner)
                {
                    yield return adorner;
                }
                foreach (PinningDockAdorner inner in FindAdorners(child))
                {
                    yield return inner;
                }
            }
        }
    }
}
