/*
 * A RasterBitmapCell that records its padded drawing area during measure, and holds mouse capture
 * and keyboard focus from a left press until the release; its other overrides only call the base.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
	public class GradientFillCell : RasterBitmapCell
	{
		Rect _imageRect;
		Rect ImageRect => _imageRect;
		public GradientFillCell()
			: base()
		{
		}

		protected override Size MeasureOverride(Size constraint)
		{
			// The area is the constraint minus padding, floored at zero: a width of 100 with
			// padding 4 and 6 gives 90, and padding wider than the constraint gives 0.
			_imageRect = new Rect(Padding.Left, Padding.Top, Math.Max(0, constraint.Width - Padding.Left - Padding.Right), Math.Max(0, constraint.Height - Padding.Bottom - Padding.Top));
			return base.MeasureOverride(constraint);
		}

		protected override void OnQueryCursor(QueryCursorEventArgs e)
		{
			base.OnQueryCursor(e);
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			// Capture keeps moves and the release coming to this cell after the pointer leaves it,
			// until the release handler frees it.
			CaptureMouse();
			Focus();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			ReleaseMouseCapture();
			base.OnMouseLeftButtonUp(e);
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
		}
	}

}
