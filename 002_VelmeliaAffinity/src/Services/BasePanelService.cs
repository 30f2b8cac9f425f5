using System;
using System.Windows;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Places the floating panels that a service opens over a document view. A panel opens where
    /// the last one of the service was closed, as long as that place lies over the view; otherwise
    /// at the top left corner of the view. A panel is kept within the view, also when its content
    /// grows.
    /// </summary>
    abstract class BasePanelService
    {
        /// <summary>
        /// The gap between the view's corner and a panel placed there.
        /// </summary>
        private const double PanelMargin = 8.0;

        /// <summary>
        /// Where the last panel was when it closed, in screen units of the window system; null
        /// until a panel has closed.
        /// </summary>
        private Point? m_lastPosition;

        /// <summary>
        /// Remembers where the panel stands, for the next panel.
        /// </summary>
        protected void SaveLastPosition(Window panel)
        {
            if (!double.IsNaN(panel.Left) && !double.IsNaN(panel.Top))
            {
                m_lastPosition = new Point(panel.Left, panel.Top);
            }
        }

        /// <summary>
        /// Puts the panel where the last one was closed; without one the panel keeps no position,
        /// and SetPanelPosition places it at the view's corner.
        /// </summary>
        protected void LoadLastPosition(Window panel)
        {
            if (m_lastPosition.HasValue)
            {
                panel.WindowStartupLocation = WindowStartupLocation.Manual;
                panel.Left = m_lastPosition.Value.X;
                panel.Top = m_lastPosition.Value.Y;
            }
        }

        /// <summary>
        /// Keeps the panel's place when it lies over the view, else puts it at the view's top
        /// left corner; then moves it, as little as needed, to stand wholly within the view.
        /// </summary>
        protected void SetPanelPosition(IDocumentView view, Window panel)
        {
            FrameworkElement area = view.RenderControl;
            if (area == null || !area.IsLoaded || PresentationSource.FromVisual(area) == null)
            {
                return;
            }
            Rect bounds = GetScreenBounds(area);
            panel.WindowStartupLocation = WindowStartupLocation.Manual;
            bool placed = !double.IsNaN(panel.Left) && !double.IsNaN(panel.Top) && bounds.Contains(new Point(panel.Left, panel.Top));
            double left = placed ? panel.Left : bounds.Left + PanelMargin;
            double top = placed ? panel.Top : bounds.Top + PanelMargin;

            double width = panel.ActualWidth;
            double height = panel.ActualHeight;
            left = Math.Max(bounds.Left, Math.Min(left, bounds.Right - width));
            top = Math.Max(bounds.Top, Math.Min(top, bounds.Bottom - height));
            panel.Left = left;
            panel.Top = top;
        }

        /// <summary>
        /// The element's bounds on the screen, in the device independent units that a window's
        /// Left and Top take.
        /// </summary>
        private static Rect GetScreenBounds(FrameworkElement element)
        {
            Point topLeft = element.PointToScreen(new Point(0, 0));
            Point bottomRight = element.PointToScreen(new Point(element.ActualWidth, element.ActualHeight));
            PresentationSource source = PresentationSource.FromVisual(element);
            if (source?.CompositionTarget != null)
            {
                topLeft = source.CompositionTarget.TransformFromDevice.Transform(topLeft);
                bottomRight = source.CompositionTarget.TransformFromDevice.Transform(bottomRight);
            }
            return new Rect(topLeft, bottomRight);
        }
    }
}
