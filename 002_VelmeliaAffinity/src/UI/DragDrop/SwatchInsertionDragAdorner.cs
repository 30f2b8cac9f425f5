/*
 * Draws a translucent highlight bar across one edge of the adorned element to mark where a dragged
 * swatch would be inserted. A caller passes an InsertionDragData to UpdateTarget, which swaps in
 * that edge and target size and then calls the base UpdatePosition; OnRender reads them to draw
 * the bar. The pen, brush and bar half-thickness are fixed in the constructor.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.DragDrop
{
	public class SwatchInsertionDragAdorner : DragAdorner
	{

		/// <summary>
		/// Which edge gets the bar and the target size that places the Bottom and Right bars; a
		/// fresh instance has style None and zero bounds.
		/// </summary>
		public class InsertionDragData
		{


			public SwatchInsertionDragAdornerStyle _style;
			public Rect _targetBounds = new Rect(0, 0, 0, 0);
		}

		public InsertionDragData DragData
		{
			get { return _insertionDragData; }
		}


		private InsertionDragData _insertionDragData = new InsertionDragData();

		private Pen _pen;
		private Brush _brush;

		double sepWidth;

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public SwatchInsertionDragAdorner(UIElement adornedElement, UIElement childElement) : base(adornedElement, childElement)
		{

			// Keeps the overlay from taking mouse hit tests away from the elements beneath it.
			IsHitTestVisible = false;

			_insertionDragData._style = SwatchInsertionDragAdornerStyle.None;

			var highlightColour = ((Application)Application.Current).FindResource(Velmelia.Affinity.Resources.Schemes.SchemeManager.Brush_ListBoxHighlight) as SolidColorBrush;

			_pen = new Pen(highlightColour, 1);
			var col = highlightColour.Color;
			// The fill is the highlight colour at half alpha, while the one-pixel outline stays
			// opaque.
			col.A = 128;

			_brush = new SolidColorBrush(col);

			// Half the bar's thickness, set once from the size at construction: a 50×30 element
			// gives 6, so bars are 12 thick.
			sepWidth = Math.Min(adornedElement.RenderSize.Width, adornedElement.RenderSize.Height) * 0.2;
		}

		#endregion

		#region Render override


		protected override void OnRender(DrawingContext drawingContext)
		{
			Rect renderRect = new Rect(AdornedElement.RenderSize);


			// Each bar straddles its edge by sepWidth on both sides. Bottom and Right are offset
			// from the top-left by the target bounds, so with zero bounds they land on the top or
			// left edge.
			switch (_insertionDragData._style)
			{
				case SwatchInsertionDragAdornerStyle.Top:
					drawingContext.DrawRectangle(_brush, _pen, new Rect(new Point(renderRect.Left, renderRect.Top - sepWidth), new Point(renderRect.Right, renderRect.Top + sepWidth)));
					break;
				case SwatchInsertionDragAdornerStyle.Bottom:
					drawingContext.DrawRectangle(_brush, _pen, new Rect(new Point(renderRect.Left, renderRect.Top + _insertionDragData._targetBounds.Height - sepWidth), new Point(renderRect.Right, renderRect.Top + _insertionDragData._targetBounds.Height + sepWidth)));
					break;
				case SwatchInsertionDragAdornerStyle.Left:
					drawingContext.DrawRectangle(_brush, _pen, new Rect(new Point(renderRect.Left - sepWidth, renderRect.Top), new Point(renderRect.Left + sepWidth, renderRect.Top + _insertionDragData._targetBounds.Height)));
					break;
				case SwatchInsertionDragAdornerStyle.Right:
					drawingContext.DrawRectangle(_brush, _pen, new Rect(new Point(renderRect.Left + _insertionDragData._targetBounds.Width - sepWidth, renderRect.Top), new Point(renderRect.Left + _insertionDragData._targetBounds.Width + sepWidth, renderRect.Top + _insertionDragData._targetBounds.Height)));
					break;
				case SwatchInsertionDragAdornerStyle.None:
					break;
				default:
					break;

			}



		}

		#endregion

		#region ArrowPositionChange

		public void UpdateTarget(InsertionDragData data)
		{

			// Keeps the caller's object by reference, so later changes to it show at the next
			// render.
			_insertionDragData = data;

			UpdatePosition();
		}

		#endregion


	}
}
