using Velmelia.Windows.DragDrop;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Drop target adorner for swatches control drag drops.
	/// </summary>
	public class SwatchesDropTargetAdorner : DropTargetAdorner
	{
		private static readonly Pen m_Pen;

		private static readonly Brush m_Brush;

		private static readonly PathGeometry m_Triangle;

		/// <summary>
		/// Gets the RelativeInsertPosition of the drop target adorner.
		/// </summary>
		public RelativeInsertPosition InsertPos { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="SwatchesDropTargetAdorner"/> class.
		/// </summary>
		/// <param name="adornedElement">The UI element being adorned.</param>
		public SwatchesDropTargetAdorner(UIElement adornedElement) : base(adornedElement)
		{
		}

		/// <summary>
		/// The pen, brush and triangle are built once and frozen, so every adorner shares them;
		/// this needs the application resources to be loaded before the first adorner is made.
		/// </summary>
		static SwatchesDropTargetAdorner()
		{
			SolidColorBrush MyResourceBrush = Application.Current.FindResource(Velmelia.Affinity.Resources.Schemes.SchemeManager.Brush_ListBoxHighlight) as SolidColorBrush;
			m_Pen = new Pen(MyResourceBrush, 2.0);
			m_Pen.Freeze();

			Color color = MyResourceBrush.Color;
			// Half transparent fill of the highlight colour, so the outline pen stays visible
			// around it.
			color.A = 128;
			m_Brush = new SolidColorBrush(color);

			LineSegment seg1 = new LineSegment(new Point(0, -5), false);
			seg1.Freeze();
			LineSegment seg2 = new LineSegment(new Point(0, 5), false);
			seg2.Freeze();

			// Points at (5,0), (0,-5) and (0,5) make a triangle pointing along +X, which
			// DrawTriangle rotates to point across the line.
			PathFigure path = new PathFigure { StartPoint = new Point(5, 0) };
			path.Segments.Add(seg1);
			path.Segments.Add(seg2);
			path.Freeze();

			m_Triangle = new PathGeometry();
			m_Triangle.Figures.Add(path);
			m_Triangle.Freeze();
		}

		/// <summary>
		/// Gets the cursors position relative to a visual object, taking into account the last position of the cursor.
		/// </summary>
		/// <param name="relativeTo">The visual object to base the cursors position off.</param>
		/// <returns>A point with the cursors position.</returns>
		public static Point CorrectGetPosition(Visual relativeTo)
		{
			Point cursorPos;
			// A stored last position wins over a fresh cursor read, so the marker follows the last
			// known point while the drag is in progress.
			if (Application.Current.lastPos is null)
			{
				cursorPos = Windows.Win32Methods.GetCursorPos();
			}
			else
			{
				cursorPos = (Point)Application.Current.lastPos;
			}

			return relativeTo.PointFromScreen(new Point(cursorPos.X, cursorPos.Y));
		}

		private bool IsDraggingItem()
		{
			return true;
		}

		/// <inheritdoc />
		protected override void OnRender(DrawingContext drawingContext)
		{
			ItemsControl itemsControl = DropInfo.VisualTarget as ItemsControl;
			if (itemsControl != null)
			{
				UIElement element;

				// If the VisualTargetItem is not set, use the VisualTarget
				ItemsControl targetItemsControl = itemsControl;

				// If the VisualTargetItem is set, we need to get its parent
				// ItemsControl, it might not be the same as VisualTarget.
				if (DropInfo.VisualTargetItem != null)
				{
					ItemsControl ic = ItemsControl.ItemsControlFromItemContainer(DropInfo.VisualTargetItem);
					if (ic != null)
					{
						targetItemsControl = ic;
					}
				}

				// Find the element we need to calculate our placement off
				if (IsDraggingItem() && DropInfo.InsertIndex >= 0)
				{
					// An insert index past the end is clamped to the last container, so an append
					// is drawn after the final swatch; with no items the index is -1 and no
					// container comes back.
					int count = Math.Min(DropInfo.InsertIndex, targetItemsControl.Items.Count - 1);
					element = (UIElement)targetItemsControl.ItemContainerGenerator.ContainerFromIndex(count);
					if (element != null)
					{
						Rect elemRect = new Rect(element.TranslatePoint(new Point(), AdornedElement), element.RenderSize);
						Point corner0, corner1;
						double rotation = 0.0;
						if (DropInfo.VisualTargetOrientation == Orientation.Vertical)
						{
							Point cursorPos = CorrectGetPosition(element);

							// The cursor is relative to the element, so its upper half gives
							// before and lower half after; e.g. height 40 and Y 25 gives after.
							InsertPos = cursorPos.Y < elemRect.Height / 2 ? RelativeInsertPosition.BeforeTargetItem : RelativeInsertPosition.AfterTargetItem;

							double y = InsertPos == RelativeInsertPosition.BeforeTargetItem ? elemRect.Y : elemRect.Bottom;
							corner0 = new Point(elemRect.X, y);
							corner1 = new Point(elemRect.Right, y);
						}
						else
						{
							Point cursorPos = CorrectGetPosition(element);

							// Horizontal layout splits on width instead, and the 90 degree
							// rotation turns the triangles to face a vertical line.
							InsertPos = cursorPos.X < elemRect.Width / 2 ? RelativeInsertPosition.BeforeTargetItem : RelativeInsertPosition.AfterTargetItem;

							double x = InsertPos == RelativeInsertPosition.BeforeTargetItem ? elemRect.Left : elemRect.Right;
							corner0 = new Point(x, elemRect.Y);
							corner1 = new Point(x, elemRect.Bottom);
							rotation = 90.0;
						}

						drawingContext.DrawLine(m_Pen, corner0, corner1);
						DrawTriangle(drawingContext, corner0, rotation);
						DrawTriangle(drawingContext, corner1, 180 + rotation);
					}
				}
			}
		}

		private void DrawTriangle(DrawingContext drawingContext, Point origin, double rotation)
		{
			// Transforms are pushed translate then rotate so the triangle turns about its own tip
			// origin; both pops are needed to restore the context.
			drawingContext.PushTransform(new TranslateTransform(origin.X, origin.Y));
			drawingContext.PushTransform(new RotateTransform(rotation));
			drawingContext.DrawGeometry(m_Brush, m_Pen, m_Triangle);
			drawingContext.Pop();
			drawingContext.Pop();
		}
	}
}
