/*
 * Draws a WPF shape made of a horizontal baseline with an upward triangular notch that rises from
 * the bottom edge. Each read of DefiningGeometry rebuilds the geometry from ArrowOffset, ArrowSize
 * and the current rendered size, and MeasureOverride also reads it when the available space is
 * unbounded.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Velmelia.Affinity.UI.Controls.Shapes
{
	public class Chevron : Shape
	{
		/// <summary>
		/// Both ArrowSize and ArrowOffset default to 20 device-independent pixels.
		/// </summary>
		public static DependencyProperty ArrowSizeProperty = DependencyProperty.Register(
			"ArrowSize",
			typeof(double),
			typeof(Chevron),
			new
				FrameworkPropertyMetadata(20d));
		public double ArrowSize
		{
			get
			{
				return (double)GetValue(ArrowSizeProperty);
			}

			set
			{
				SetValue(ArrowSizeProperty, value);
			}
		}

		public static DependencyProperty ArrowOffsetProperty = DependencyProperty.Register(
			"ArrowOffset",
			typeof(double),
			typeof(Chevron),
			new
				FrameworkPropertyMetadata(20d));
		public double ArrowOffset
		{
			get
			{
				return (double)GetValue(ArrowOffsetProperty);
			}

			set
			{
				SetValue(ArrowOffsetProperty, value);
			}
		}

		protected override System.Windows.Media.Geometry DefiningGeometry
		{
			get
			{
				return GetGeometry();
			}
		}

		/// <summary>
		/// If the width and height are both bounded, the whole constraint is taken. Otherwise the
		/// size is the bottom-right corner of the stroked geometry's bounds, clamped at zero.
		/// </summary>
		protected override Size MeasureOverride(Size constraint)
		{
			var size = constraint;

			if (double.IsInfinity(size.Width) || double.IsInfinity(size.Height))
			{
				var defining_geometry_bounds = DefiningGeometry.GetRenderBounds(
					new System.Windows.Media.Pen(
						Stroke,
						StrokeThickness));
				size = new Size(
					System.Math.Max(defining_geometry_bounds.Right, 0),
					System.Math.Max(defining_geometry_bounds.Bottom, 0));
			}

			return size;
		}

		private System.Windows.Media.Geometry GetGeometry()
		{
			double offset = ArrowOffset;
			double size = ArrowSize;
			double width = ActualWidth;
			// Half the stroke thickness is taken off so the stroked baseline is not clipped at the
			// bottom edge.
			double height = ActualHeight - StrokeThickness / 2;

			StreamGeometry geometry = new StreamGeometry();

			using (StreamGeometryContext context = geometry.Open())
			{
				// With the defaults, offset 20 and size 20, left_2 is 20, center is 40 and right_2
				// is 60, so the notch is 40 wide and peaks 20 above the base.
				double left_1 = 0;
				double left_2 = left_1 + offset;
				double center = left_2 + size;
				double right_2 = center + size;

				double right_1 = width;
				double bottom_1 = height;
				double top_2 = bottom_1 - size;

				// The first figure is filled but not stroked. It is the triangle under the notch,
				// and it sits on the full ActualHeight rather than on the raised baseline.
				context.BeginFigure(new Point(left_2, ActualHeight), true /* is filled */, false /* is closed */);
				context.LineTo(new Point(center, ActualHeight - size), false /* is stroked */, true /* is smooth join */);
				context.LineTo(new Point(right_2, ActualHeight), false /* is stroked */, true /* is smooth join */);
				context.LineTo(new Point(left_2, ActualHeight), false /* is stroked */, true /* is smooth join */);

				// The second figure is only an outline: the baseline runs to the notch, up to the
				// peak, down again, then on to the right edge.
				context.BeginFigure(new Point(left_1, bottom_1), false /* is filled */, false /* is closed */);
				context.LineTo(new Point(left_2, bottom_1), true /* is stroked */, true /* is smooth join */);
				context.LineTo(new Point(center, top_2), true /* is stroked */, true /* is smooth join */);
				context.LineTo(new Point(right_2, bottom_1), true /* is stroked */, true /* is smooth join */);
				context.LineTo(new Point(right_1, bottom_1), true /* is stroked */, true /* is smooth join */);
			}

			// Freezing makes the returned geometry read-only.
			geometry.Freeze();
			return geometry;
		}
	}
}
