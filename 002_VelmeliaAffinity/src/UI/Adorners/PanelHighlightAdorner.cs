using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Velmelia.Affinity.Resources.Schemes;

namespace Velmelia.Affinity.UI.Adorners
{
    /// <summary>
    /// Draws a flashing rectangular border around a UI element as an adorner for the Adorner Layer.
    /// </summary>
    public class PanelHighlightAdorner : Adorner
    {
        private const double CornerRadius = 6; // in pixels at 100% zoom
        private const double StrokeThickness = 3; // in pixels at 100% zoom
        private readonly Pen m_Pen;

        /// <summary>
        /// Raised once the flash animation finishes, which is never when the scheme brush was not
        /// found.
        /// </summary>
        public event EventHandler HighlightCompleted;

        public PanelHighlightAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
            // If the scheme brush is missing, no pen is created and the adorner draws nothing.
            var schemeBrush = (SolidColorBrush)Application.Current.TryFindResource(SchemeManager.Brush_InputAdornedBorder);
            if (schemeBrush != null)
            {
                // A new brush is made from the scheme colour so animating its opacity leaves the
                // shared resource untouched.
                var brush = new SolidColorBrush(schemeBrush.Color);
                // Each cycle fades in over 250 ms and back out, three times, about 1.5 s in all;
                // FillBehavior.Stop then returns opacity to its base value.
                var flashAnimation = new DoubleAnimation
                {
                    From = 0.0,
                    To = 1.0,
                    Duration = new Duration(TimeSpan.FromMilliseconds(250)),
                    AutoReverse = true,
                    RepeatBehavior = new RepeatBehavior(3),
                    FillBehavior = FillBehavior.Stop
                };
                flashAnimation.Completed += (s, e) => HighlightCompleted?.Invoke(this, EventArgs.Empty);
                // The animation starts only once the adorner is loaded, so the flash is seen from
                // its start.
                Loaded += (s, e) => brush.BeginAnimation(Brush.OpacityProperty, flashAnimation);
                m_Pen = new Pen(brush, StrokeThickness);
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            if (m_Pen == null)
            {
                return;
            }
            
            // Inset the drawn rect by half the stroke thickness to prevent the border being clipped by the render size
            var adjustment = StrokeThickness / 2;
            var renderSize = AdornedElement.RenderSize;
            // With StrokeThickness 3, an element 3 pixels or less wide or high would give a zero
            // or negative rectangle.
            if (renderSize.Width <= StrokeThickness || renderSize.Height <= StrokeThickness)
            {
                return; // Avoid negative sized rectangles
            }
            var rect = new Rect(adjustment, adjustment,
                                renderSize.Width - StrokeThickness, renderSize.Height - StrokeThickness);

            drawingContext.DrawRoundedRectangle(null, m_Pen, rect, CornerRadius, CornerRadius);
        }
    }
}
