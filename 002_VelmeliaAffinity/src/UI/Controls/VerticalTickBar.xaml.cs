/*
 * Draws a vertical angle scale from -90 to 90 degrees: a centre line for zero, lines at the top
 * and bottom edges, five degree ticks between them and one line per value in Snaps. The lines are
 * built once into a frozen StreamGeometry held in m_geomCache. The cache is cleared when Snaps is
 * replaced or the render size changes, so the next OnRender rebuilds it.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The vertical tick bar.
    /// </summary>
    public class VerticalTickBar : TickBar
    {
        /// <summary>
        /// The geom cache.
        /// </summary>
        private StreamGeometry m_geomCache;

        /// <summary>
        /// The snaps property.
        /// </summary>
        public static DependencyProperty SnapsProperty;

        /// <summary>
        /// Gets or sets the snaps.
        /// </summary>
        public DoubleCollection Snaps
        {
            get { return (DoubleCollection)GetValue(SnapsProperty); }
            set { SetValue(SnapsProperty, value); }
        }

        /// <summary>
        /// Initializes static members of the <see cref="VerticalTickBar"/> class.
        /// </summary>
        static VerticalTickBar()
        {
            SnapsProperty = DependencyProperty.Register("Snaps", typeof(DoubleCollection), typeof(VerticalTickBar),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnSnapsChanged));
        }

        /// <summary>
        /// This only drops the cache; the AffectsRender flag on Snaps is what schedules the redraw
        /// that rebuilds it.
        /// </summary>
        private static void OnSnapsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((VerticalTickBar)d).m_geomCache = null;
        }

        /// <summary>
        /// Every line position is derived from RenderSize, so geometry cached at the old size would
        /// be drawn at the wrong offsets.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            m_geomCache = null;
            base.OnRenderSizeChanged(sizeInfo);
        }

        /// <summary>
        /// Raises the render event.
        /// </summary>
        /// <param name="dc">The dc.</param>
        protected override void OnRender(DrawingContext dc)
        {
            // The geometry is cached and rebuilt when the size or Snaps changes.
            StreamGeometry geometry = GetTickGeometry();

            // Figures are opened with isFilled false, so the Fill brush shows only through the one
            // pixel pen.
            dc.DrawGeometry(Fill, new Pen(Fill, 1.0), geometry);
        }

        /// <summary>
        /// Gets the tick geometry.
        /// </summary>
        /// <returns>A stream geometry.</returns>
        private StreamGeometry GetTickGeometry()
        {
            if(m_geomCache == null)
            {
                var rect = new Rect(RenderSize);
                double right = rect.Left + rect.Width;
                // Longer ticks are inset 2 pixels from each side and shorter ones 4 pixels.
                double leftTick1 = rect.Left + 2.0;
                double rightTick1 = right - 2.0;
                double leftTick2 = rect.Left + 4.0;
                double rightTick2 = right - 4.0;
                double halfHeight = rect.Height / 2.0;
                double centreLineY = rect.Top + halfHeight;

                var geometry = new StreamGeometry();
                using (StreamGeometryContext ctx = geometry.Open())
                {
                    // Center
                    ctx.BeginFigure(new Point(rect.Left - 2.0, centreLineY), false, true);
                    // The zero line overhangs both edges by 2 pixels, more than any other line.
                    ctx.LineTo(new Point(right + 2.0, centreLineY), true, true);

                    // 90 degree ticks
                    ctx.BeginFigure(new Point(rect.Left, centreLineY - halfHeight), false, true);
                    ctx.LineTo(new Point(right, centreLineY - halfHeight), true, true);
                    ctx.BeginFigure(new Point(rect.Left, centreLineY + halfHeight), false, true);
                    ctx.LineTo(new Point(right, centreLineY + halfHeight), true, true);

                    // Minor ticks
                    int ticks = 18;
                    // With 18 ticks per half this is 3, so every third tick, at 15, 30, 45, 60 and
                    // 75 degrees, gets the longer mark.
                    int majorTickEvery = ticks / 6;
                    // Each step is 90 / 18 = 5 degrees; with a height of 180 pixels, halfHeight is
                    // 90 and the ticks fall 5 pixels apart.
                    double increment = halfHeight / ticks;
                    double offset = increment;
                    // The loop stops at 17 so the 90 degree offset, already drawn as an edge line,
                    // is not repeated; each pass draws the same tick above and below the centre.
                    for(int i = 1;i < ticks;i++)
                    {
                        if (i % majorTickEvery != 0) 
                        {
                            ctx.BeginFigure(new Point(leftTick2, centreLineY + offset), false, true);
                            ctx.LineTo(new Point(rightTick2, centreLineY + offset), true, true);
                            ctx.BeginFigure(new Point(leftTick2, centreLineY - offset), false, true);
                            ctx.LineTo(new Point(rightTick2, centreLineY - offset), true, true);
                        }
                        else
                        {
                            ctx.BeginFigure(new Point(leftTick1, centreLineY + offset), false, true);
                            ctx.LineTo(new Point(rightTick1, centreLineY + offset), true, true);
                            ctx.BeginFigure(new Point(leftTick1, centreLineY - offset), false, true);
                            ctx.LineTo(new Point(rightTick1, centreLineY - offset), true, true);                           
                        }


                        offset += increment;
                    }
                    // Positive angles land below the centre line: with a height of 180, angle 30
                    // gives y = 90 + 90 * 30 / 90 = 120. Each snap line overhangs the edges by 1
                    // pixel.
                    foreach (var angle in Snaps ?? new DoubleCollection())
                    {
                        // A null Snaps draws no snap lines.
                        double y = centreLineY + halfHeight * angle / 90.0;
                        ctx.BeginFigure(new Point(rect.Left - 1.0, y), false, true);
                        ctx.LineTo(new Point(right + 1.0, y), true, true);

                    }
                }

                // Freezing makes the geometry read-only, so the same instance can be returned to
                // every later render until the cache is cleared.
                geometry.Freeze();
                m_geomCache = geometry;
            }

            return m_geomCache;
        }
    }
}
