/*
 * Draws an axis diagram inside a WPF border: the background fills the whole render area, and lines
 * then pass through its center, each stretched to the border's edge. OnRender reads a
 * GridAndPlanarParams object through the Params dependency property. Guide rules are drawn in two
 * passes, faint then opaque, and each rule's setting picks the pass it appears in. The main axes
 * come last at full Foreground strength, and every line direction goes through ProjectThroughBox,
 * so vectors from Params need not be unit length.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
    class AxisControl : System.Windows.Controls.Border
    {
        public GridAndPlanarParams Params
        {
            get { return (GridAndPlanarParams)GetValue(ParamsProperty); }
            set { SetValue(ParamsProperty, value); }
        }

        /// <summary>
        /// The AffectsRender option makes WPF invalidate rendering whenever a new Params object is
        /// assigned.
        /// </summary>
        public static DependencyProperty ParamsProperty = DependencyProperty.Register(
            "Params",
            typeof(GridAndPlanarParams),
            typeof(AxisControl),
            new FrameworkPropertyMetadata(
                null,
                FrameworkPropertyMetadataOptions.AffectsRender
            )
        );

        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        /// <summary>
        /// Supplies the line colour; OnRender copies its Color into new SolidColorBrush instances,
        /// so it is expected to hold a SolidColorBrush.
        /// </summary>
        public static DependencyProperty ForegroundProperty = DependencyProperty.Register(
            "Foreground",
            typeof(Brush),
            typeof(AxisControl)
        );

        /// <summary>
        /// Scales direction v so it reaches the edge of a box with half-width w and half-height h,
        /// giving the half-length of a centered line that just fills the control.
        /// </summary>
        protected Vector ProjectThroughBox(Vector v, double w, double h)
        {
            // Near-vertical and near-horizontal directions are handled first, which keeps the
            // divisions below from using a zero component; the sign of v is dropped, since callers
            // draw symmetrically.
            if(System.Math.Abs(v.X) <= 1e-6) return new Vector(0, h);
            if(System.Math.Abs(v.Y) <= 1e-6) return new Vector(w, 0);

            // Each candidate scales v to touch one pair of edges, and the shorter one reaches its
            // edge first, so it stays inside the box. Example: v=(1,1), w=100, h=50 gives
            // (100,100) and (50,50), and (50,50) is returned. A negative scale factor makes the
            // result point opposite to v, which is harmless because callers draw from minus to
            // plus.
            Vector hNormalization = new Vector(w, v.Y * w / v.X);
            Vector vNormalization = new Vector(v.X * h / v.Y, h);

            if(hNormalization.LengthSquared < vNormalization.LengthSquared)
            {
                return hNormalization;
            }
            else
            {
                return vNormalization;
            }
        }

        protected override void OnRender(DrawingContext dc)
        {
            // Because the rectangle starts at the origin, the center computed below is simply half
            // the render size.
            Rect controlRect = new Rect(0, 0, RenderSize.Width, RenderSize.Height);

            dc.DrawRectangle(
                Background,
                null,
                controlRect
            );

            // Without Params, only the background is drawn.
            if(Params == null) return;

            double halfWidth = controlRect.Width * 0.5;
            double halfHeight = controlRect.Height * 0.5;

            double originCenterX = (controlRect.Left + controlRect.Right) / 2.0;
            double originCenterY = (controlRect.Top + controlRect.Bottom) / 2.0;

            // Pass 0 draws at 15% opacity and pass 1 at full opacity, so faint rules lie beneath
            // opaque ones. A rule appears only in the pass equal to its setting: 0 for faint, 1
            // for opaque, and any other value for neither.
            for(int pass = 0; pass < 2; ++pass)
            {
                // A fresh brush for each pass carries the Foreground colour with its own opacity
                // and leaves Foreground itself unchanged.
                SolidColorBrush brush = new SolidColorBrush(((SolidColorBrush)Foreground).Color);
                brush.Opacity = (pass == 1) ? 1.0 : 0.15;
                Pen thinOutlinePen = new Pen(
                    brush,
                    1.0
                );

                if(Params.AddHorzRule == pass)
                {
                    Vector rule = ProjectThroughBox(new Vector(1,0), halfWidth, halfHeight);
                    dc.DrawLine(
                        thinOutlinePen,
                        new Point(originCenterX - rule.X, originCenterY - rule.Y),
                        new Point(originCenterX + rule.X, originCenterY + rule.Y)
                    );
                }

                if(Params.AddVertRule == pass)
                {
                    Vector rule = ProjectThroughBox(new Vector(0,1), halfWidth, halfHeight);
                    dc.DrawLine(
                        thinOutlinePen,
                        new Point(originCenterX - rule.X, originCenterY - rule.Y),
                        new Point(originCenterX + rule.X, originCenterY + rule.Y)
                    );
                }

                if(Params.IsThreeAxis)
                {
                    if(Params.AddIntermediatesRule == pass)
                    {
                        // With r=Axis0 and u=Axis1, the three guides run along 2r+u, r+2u and r−u.
                        Vector r = Params.Axis0,
                               u = Params.Axis1;
                        Vector ru = r + u;

                        Vector p0 = ProjectThroughBox(r + ru, halfWidth, halfHeight),
                               p1 = ProjectThroughBox(ru + u, halfWidth, halfHeight),
                               p2 = ProjectThroughBox(r - u, halfWidth, halfHeight);

                        dc.DrawLine(
                            thinOutlinePen,
                            new Point(originCenterX - p0.X, originCenterY - p0.Y),
                            new Point(originCenterX + p0.X, originCenterY + p0.Y)
                        );
                        dc.DrawLine(
                            thinOutlinePen,
                            new Point(originCenterX - p1.X, originCenterY - p1.Y),
                            new Point(originCenterX + p1.X, originCenterY + p1.Y)
                        );
                        dc.DrawLine(
                            thinOutlinePen,
                            new Point(originCenterX - p2.X, originCenterY - p2.Y),
                            new Point(originCenterX + p2.X, originCenterY + p2.Y)
                        );
                    }

                }
                else
                {
                    if(Params.AddIntermediatesRule == pass)
                    {
                        int divisions = Params.IntermediateDivisions;
                        // Steps through divisions−1 angles strictly between 0 and π/2. For
                        // example, divisions=3 gives π/6 and π/3, each drawn with spread +1 and
                        // −1, so four lines in all; a value of 1 or less draws none.
                        for(int jj = 1; jj < divisions; ++jj)
                        {
                            double angle = System.Math.PI * jj / (divisions * 2.0);

                            Vector direction = ProjectThroughBox(Params.CalculatePlaneToSpread(angle,1.0), halfWidth, halfHeight);
                            dc.DrawLine(
                                thinOutlinePen,
                                new Point(originCenterX - direction.X, originCenterY - direction.Y),
                                new Point(originCenterX + direction.X, originCenterY + direction.Y)
                            );
                            Vector direction2 = ProjectThroughBox(Params.CalculatePlaneToSpread(angle,-1.0), halfWidth, halfHeight);
                            dc.DrawLine(
                                thinOutlinePen,
                                new Point(originCenterX - direction2.X, originCenterY - direction2.Y),
                                new Point(originCenterX + direction2.X, originCenterY + direction2.Y)
                            );
                        }
                    }

                    // The up rule needs IsPlanar as well as a matching pass.
                    if(Params.IsPlanar && (Params.AddUpRule == pass))
                    {
                        Vector direction = ProjectThroughBox(Params.UnitUp, halfWidth, halfHeight);
                        dc.DrawLine(
                            thinOutlinePen,
                            new Point(originCenterX - direction.X, originCenterY - direction.Y),
                            new Point(originCenterX + direction.X, originCenterY + direction.Y)
                        );
                    }
                }
            }
            {
                // The axes are drawn after both passes, so they sit above every guide rule, and
                // they use Foreground directly at full opacity.
                Vector vx = ProjectThroughBox(Params.Axis0Unit, halfWidth, halfHeight);
                Vector vy = ProjectThroughBox(Params.Axis1Unit, halfWidth, halfHeight);
                // The Z direction is the unnormalized sum Axis0+Axis1, which ProjectThroughBox
                // rescales to the box; it is drawn only for three-axis parameters.
                Vector vz = ProjectThroughBox(Params.Axis0 + Params.Axis1, halfWidth, halfHeight);

                Pen pen = new System.Windows.Media.Pen(Foreground, 1.0);

                // X:
                dc.DrawLine(
                    pen,
                    new Point(originCenterX - vx.X, originCenterY - vx.Y),
                    new Point(originCenterX + vx.X, originCenterY + vx.Y)
                );
                // Y:
                dc.DrawLine(
                    pen,
                    new Point(originCenterX - vy.X, originCenterY - vy.Y),
                    new Point(originCenterX + vy.X, originCenterY + vy.Y)
                );
                if(Params.IsThreeAxis)
                {
                    // Z:
                    dc.DrawLine(
                        pen,
                        new Point(originCenterX - vz.X, originCenterY - vz.Y),
                        new Point(originCenterX + vz.X, originCenterY + vz.Y)
                    );
                }
            }
        }
    }
}
