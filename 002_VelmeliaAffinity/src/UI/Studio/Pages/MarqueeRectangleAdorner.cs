/*
 * Draws a filled, outlined marquee rectangle over an adorned element, using brushes looked up from
 * application resources. Setting Rectangle triggers a redraw.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Studio.Pages
{
    class MarqueeRectangleAdorner : Adorner
    {
        Rect rectangle;

        public MarqueeRectangleAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
            // FindResource throws if a key is missing. A resource that is not a SolidColorBrush
            // becomes null through 'as'.
            FillBrush = Application.Current.FindResource(Velmelia.Affinity.Resources.Schemes.SchemeManager.Brush_MarqueeBackground) as SolidColorBrush;
            BorderPen = new Pen(Application.Current.FindResource(Velmelia.Affinity.Resources.Schemes.SchemeManager.Brush_MarqueeBorder) as SolidColorBrush, 1.0);
            // Freezing the pen makes it immutable, so WPF can render it without tracking changes.
            BorderPen.Freeze();
        }

        public Rect Rectangle
        {
            get { return rectangle; }
            set
            {
                rectangle = value;
                // InvalidateVisual queues a new OnRender, so each new rectangle replaces the one
                // drawn before.
                InvalidateVisual();
            }
        }

        public Brush FillBrush { get; set; }

        public Pen BorderPen { get; set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            drawingContext.DrawRectangle(FillBrush, BorderPen, Rectangle);
        }
    }
}
