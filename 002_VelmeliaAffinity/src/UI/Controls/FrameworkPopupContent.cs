/*
 * Draws its own background as a rounded rectangle inset by Padding, with an optional arrow on the
 * side facing the element the popup is placed against. Nothing is drawn until Invalidate has set
 * _draw; the layout-updated handler calls Invalidate(false), which only triggers a redraw the
 * first time unless force is passed. Each render calls GetOffset to find where the target lies
 * relative to the popup's window and which edge gets the arrow, then clamps the arrow within that
 * edge and builds one closed path. Left-button presses and releases are marked handled so they
 * stop at this control.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;


namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Pops up content contained within
	/// </summary>
	public class FrameworkPopupContent : ContentControl
	{
		static FrameworkPopupContent()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(FrameworkPopupContent), new FrameworkPropertyMetadata(typeof(FrameworkPopupContent)));
		}

		/// <summary>
		/// Marking the event handled keeps clicks inside the content from reaching ancestors that
		/// only listen for unhandled events.
		/// </summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			e.Handled = true;
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Last computed arrow anchor; returned unchanged when the parent is not a Popup or the
		/// target's root has no presentation source.
		/// </summary>
		private Point _ptOffset;

		/// <summary>
		/// Starts false and is never reset here, so after the first Invalidate only a forced call
		/// repaints.
		/// </summary>
		private bool _draw;

		public void _parentPopup_LayoutUpdated(object sender, EventArgs e)
		{
			Invalidate(false);
		}

		public void Invalidate(bool force)
		{
			// The non-short-circuit | evaluates both operands; a repaint happens when nothing has
			// been drawn yet or when forced.
			if (!_draw | force)
			{
				_draw = true;
				InvalidateVisual();
			}
		}

		/// <summary>
		/// Returns the edge that gets the arrow, not the side the popup opens on, and writes into
		/// point the target's position measured from the popup window's top-left corner.
		/// </summary>
		private PlacementMode GetOffset(ref Point point)
		{
			if (Parent is Popup)
			{
				// Get popup's primary axis alignment
				PopupPrimaryAxis? popupAxisAlignment = (Parent as FrameworkPopup)?.PrimaryAxisAlignment;
				PlacementMode mode = (Parent as Popup).Placement;

				// Get popup button's location
				FrameworkElement targetElement = (Parent as Popup).PlacementTarget as FrameworkElement;
				// In Mouse placement the main window stands in as the target and the offset is the
				// mouse position within it.
				if (mode == PlacementMode.Mouse)
				{
					targetElement = Application.Current.MainWindow;
					Visual root = GetRootVisual((Window)Application.Current.MainWindow);
					if (root == null)
					{
						// Without a root visual the method returns Bottom and leaves point as the
						// caller passed it.
						return PlacementMode.Bottom;
					}
					_ptOffset = Mouse.GetPosition(Application.Current.MainWindow);

				}
				else
				{
					Visual root = GetRootVisual(targetElement);
					if (root == null)
					{
						return PlacementMode.Bottom;
					}
					_ptOffset = targetElement.TransformToAncestor(root).Transform(new Point(0, 0));
				}


				// Get window's location
				System.Windows.Interop.HwndSource source = PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource;
				Velmelia.Windows.RECT WindowRectangle = new Velmelia.Windows.RECT();
				// Reads the popup window's screen rectangle so it can be mapped into the target's
				// root coordinate space below.
				Velmelia.Windows.Win32Methods.GetWindowRect(source.Handle, ref WindowRectangle);
				Rect winPos = WindowRectangle.WPFRectValue;

				// get popup button's width
				Size relativeSize = new Size(targetElement.ActualWidth, targetElement.ActualHeight);
				// Zero size means no half-width or half-height is added, so the arrow aims at the
				// mouse point itself.
				if (mode == PlacementMode.MousePoint)
				{
					// Hack to rectify the placement.  We want the mouse point for placement but we still try to
					// position it so that it matches the mouse position on open.
					relativeSize = new Size(0, 0);
					_ptOffset = Mouse.GetPosition(null);
				}

				Visual visual = GetRootVisual(targetElement);
				if (PresentationSource.FromVisual(visual) != null)
				{
					Point windowTopLeft = visual.PointFromScreen(winPos.TopLeft);
					// Side placement: X is window left minus target left, so a negative X means
					// the popup starts left of the target and the arrow goes on the popup's right
					// edge; Y is the target's vertical centre below the window top, floored at 0.
					if (mode == PlacementMode.Left || mode == PlacementMode.Right || (mode == PlacementMode.Custom && popupAxisAlignment == PopupPrimaryAxis.Vertical))
					{
						// pos of popup button
						_ptOffset = new Point(windowTopLeft.X - _ptOffset.X, Math.Max(_ptOffset.Y - windowTopLeft.Y + relativeSize.Height / 2, 0));
						if (_ptOffset.X < 0)
						{
							mode = PlacementMode.Right;
						}
						else
						{
							mode = PlacementMode.Left;
						}
					}
					else
					{
						// pos of popup button
						_ptOffset = new Point(Math.Max(_ptOffset.X - windowTopLeft.X + relativeSize.Width / 2, 0), windowTopLeft.Y - _ptOffset.Y);
						// Example: target at (100,40) sized 80x24, window top-left at (60,64)
						// gives X = max(100-60+40,0) = 80 and Y = 64-40 = 24; Y is not negative,
						// so the popup is below and the arrow sits on the top edge.
						if (_ptOffset.Y < 0)
						{
							mode = PlacementMode.Top;
						}
						else
						{
							mode = PlacementMode.Bottom;
						}
					}
					point = _ptOffset;
					return mode;
				}
			}
			point = _ptOffset;
			return PlacementMode.Bottom;
		}

		/// <summary>
		/// Returns the topmost visual of the given child.
		/// </summary>
		public static Visual GetRootVisual(Visual child)
		{
			if (child == null)
			{
				return null;
			}
			DependencyObject o = child;
			// Climbs VisualTreeHelper parents until none remain; a child with no parent is
			// returned as its own root.
			while (true)
			{
				DependencyObject tmp = VisualTreeHelper.GetParent(o);
				if (tmp == null)	{ break;  }
				o = tmp;
			}
			return o as Visual;
		}

		public const double ARROW_WIDTH = 20;

		protected override void OnRender(DrawingContext drawingContext)
		{
			if (!_draw)
			{
				return;
			}

			// Local copy shadows the class constant so the drawing code reads the same as the
			// other size locals.
			double ARROW_WIDTH = FrameworkPopupContent.ARROW_WIDTH;
			double ARROW_HEIGHT = 8;
			double CURVE_WIDTH = 2;
			double arrowMargin = CURVE_WIDTH;
			Point arrowOffset = new Point();
			// Get popup button's location

			PlacementMode placementMode = GetOffset(ref arrowOffset);

			// Shifts the anchor back by one arrow width along the edge the arrow runs on; with X =
			// 80 this gives 60.
			if (placementMode == PlacementMode.Left || placementMode == PlacementMode.Right)
			{
				arrowOffset.Y -= ARROW_WIDTH;
			}
			else
			{
				arrowOffset.X -= ARROW_WIDTH;
			}

			// Clamp it between the top and bottom of the popup
			double arrowPosition = Math.Min(Math.Max(arrowMargin, arrowOffset.X), ActualWidth - arrowMargin - Padding.Left - Padding.Right - ARROW_WIDTH);
			if (placementMode == PlacementMode.Left || placementMode == PlacementMode.Right)
			{
				arrowPosition = Math.Min(Math.Max(arrowMargin, arrowOffset.Y), ActualHeight - arrowMargin - Padding.Top - Padding.Bottom - ARROW_WIDTH);
			}

			Brush popupBackgroundBrush = Background;

			PathGeometry pathGeometry = new PathGeometry();
			PathFigure pathFigure = new PathFigure();
			pathFigure.IsClosed = true;
			pathFigure.IsFilled = true;
			// The path starts just past the top-left corner curve and runs clockwise: top edge,
			// right edge, bottom edge, left edge, inserting the arrow on whichever edge
			// placementMode names.
			pathFigure.StartPoint = new Point(Padding.Left + CURVE_WIDTH, Padding.Top);

			// Check whether to show the arrow 
			bool showArrow = false;
			// Only a FrameworkPopup parent can turn the arrow off; any other parent, or none,
			// shows it.
			if (Parent != null && Parent is FrameworkPopup)
			{
				showArrow = (Parent as FrameworkPopup).ShowArrow;
			}
			else
			{
				showArrow = true;
			}

			// ^
			if (showArrow && placementMode == PlacementMode.Bottom)
			{
				pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left + arrowPosition, Padding.Top), true));
				// The tip reaches y = 0, so Padding.Top is the space the upward arrow occupies
				// above the body.
				pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left + arrowPosition + ARROW_WIDTH / 2, 0), true));
				pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left + arrowPosition + ARROW_WIDTH, Padding.Top), true));
			}

			pathFigure.Segments.Add(new LineSegment(new Point(ActualWidth - Padding.Right - CURVE_WIDTH, Padding.Top), true));
			pathFigure.Segments.Add(new ArcSegment(new Point(ActualWidth - Padding.Right, Padding.Top + CURVE_WIDTH), new Size(CURVE_WIDTH, CURVE_WIDTH), 0, false, SweepDirection.Clockwise, true));
			// >
			if (showArrow && placementMode == PlacementMode.Right)
			{
				pathFigure.Segments.Add(new LineSegment(new Point(ActualWidth - Padding.Right, Padding.Top + arrowPosition), true));
				// This tip extends ARROW_HEIGHT past the right padding edge, into the
				// Padding.Right area.
				pathFigure.Segments.Add(new LineSegment(new Point(ActualWidth - Padding.Right + ARROW_HEIGHT, Padding.Top + arrowPosition + ARROW_WIDTH / 2), true));
				pathFigure.Segments.Add(new LineSegment(new Point(ActualWidth - Padding.Right, Padding.Top + arrowPosition + ARROW_WIDTH), true));
			}

			pathFigure.Segments.Add(new LineSegment(new Point(ActualWidth - Padding.Right, ActualHeight - Padding.Bottom - CURVE_WIDTH), true));
			pathFigure.Segments.Add(new ArcSegment(new Point(ActualWidth - Padding.Right - CURVE_WIDTH, ActualHeight - Padding.Bottom), new Size(CURVE_WIDTH, CURVE_WIDTH), 0, false, SweepDirection.Clockwise, true));
			// v
			if (showArrow && placementMode == PlacementMode.Top)
			{
				pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left + arrowPosition + ARROW_WIDTH, ActualHeight - Padding.Bottom), true));
				pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left + arrowPosition + ARROW_WIDTH / 2, ActualHeight), true));
				pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left + arrowPosition, ActualHeight - ARROW_HEIGHT), true));
			}

			pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left + CURVE_WIDTH, ActualHeight - Padding.Bottom), true));
			pathFigure.Segments.Add(new ArcSegment(new Point(Padding.Left, ActualHeight - Padding.Bottom - CURVE_WIDTH), new Size(CURVE_WIDTH, CURVE_WIDTH), 0, false, SweepDirection.Clockwise, true));
			// <
			if (showArrow && placementMode == PlacementMode.Left)
			{
				pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left, Padding.Top + arrowPosition + ARROW_WIDTH), true));
				pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left - ARROW_HEIGHT, Padding.Top + arrowPosition + ARROW_WIDTH / 2), true));
				pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left, Padding.Top + arrowPosition), true));
			}
			pathFigure.Segments.Add(new LineSegment(new Point(Padding.Left, Padding.Top + CURVE_WIDTH), true));
			pathFigure.Segments.Add(new ArcSegment(new Point(Padding.Left + CURVE_WIDTH, Padding.Top), new Size(CURVE_WIDTH, CURVE_WIDTH), 0, false, SweepDirection.Clockwise, true));

			pathGeometry.Figures.Add(pathFigure);
			// Freezing makes the finished geometry read-only before it is drawn with the
			// Background fill and a one-unit BorderBrush outline.
			pathGeometry.Freeze();

			// Draw
			drawingContext.DrawGeometry(popupBackgroundBrush, new Pen(BorderBrush, 1), pathGeometry);
		}
	}
}
