using Velmelia.Affinity.Resources.Schemes;
using Velmelia.Affinity.UI.DragDrop;
using System.Windows;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Draws a translucent band on the top or bottom edge of a brush item to show where a drop will
    /// land.
    /// </summary>
    public class BrushInsertionDragAdorner : DragAdorner
    {
        public enum BrushInsertionDragAdornerStyle
        {
            None,
            Above,
            Below,
        }

        BrushInsertionDragAdornerStyle _style = BrushInsertionDragAdornerStyle.None;

        public BrushInsertionDragAdornerStyle AdornerStyle 
        {
            get => _style;
            // Setting this does not redraw; call UpdateTarget so the position is refreshed.
            set => _style = value; 
        }

        // Store these to accelerate layout.
        Pen _pen;
        Brush _brush;

        public BrushInsertionDragAdorner(UIElement adornedElement, UIElement childElement) : base(adornedElement, childElement)
        {
            // Must stay hit-test invisible, or the overlay would take the drag events from the
            // items beneath it.
            IsHitTestVisible = false;

            // The theme resource must be a SolidColorBrush; with any other type the cast yields
            // null and the constructor throws.
            SolidColorBrush listBoxHighlighBrush = Application.Current.FindResource(SchemeManager.Brush_ListBoxHighlight) as SolidColorBrush;

            _pen = new Pen(listBoxHighlighBrush, 1.0);
            System.Windows.Media.Color transparentHighlightColor = listBoxHighlighBrush.Color;
            // Alpha 128 of 255 makes the band about half transparent so the item stays readable.
            transparentHighlightColor.A = 128;
            _brush = new SolidColorBrush(transparentHighlightColor);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            Rect renderRect = new Rect(AdornedElement.RenderSize);

            switch (_style)
            {
                case BrushInsertionDragAdornerStyle.None:
                    break;

                case BrushInsertionDragAdornerStyle.Above:
                    {
                        // The cursor is closer to the top of the adorned element, so the new element will be dropped above the adorned element.
                        // Draw a highlight band across the top edge of the adorned element
                        Rect topRect = new Rect(new Point(renderRect.Left, renderRect.Top - 6), new Point(renderRect.Right, renderRect.Top + 6));
                        drawingContext.DrawRectangle(_brush, _pen, topRect);
                    }
                    break;

                case BrushInsertionDragAdornerStyle.Below:
                    {
                        // The cursor is closer to the bottom of the adorned element, so the new element will be dropped below the adorned element.
                        // Draw a highlight band across the bottom edge of the adorned element
                        Rect bottomRect = new Rect(new Point(renderRect.Left, renderRect.Bottom - 6), new Point(renderRect.Right, renderRect.Bottom + 6));
                        drawingContext.DrawRectangle(_brush, _pen, bottomRect);
                    }
                    break;
            }
        }

        public void UpdateTarget(BrushInsertionDragAdornerStyle style)
        {
            AdornerStyle = style;

            UpdatePosition();
        }
    }
}
