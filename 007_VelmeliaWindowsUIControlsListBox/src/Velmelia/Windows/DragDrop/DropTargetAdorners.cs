using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Adorner types a drop handler can name in DropInfo.DropTargetAdorner.
    /// </summary>
    public static class DropTargetAdorners
    {
        /// <summary>
        /// A line where the dragged items would be inserted.
        /// </summary>
        public static Type Insert
        {
            get { return typeof(DropTargetInsertionAdorner); }
        }
    }

    /// <summary>
    /// Draws a line along the edge of the item the insert goes before (after the last item, along
    /// its far edge).
    /// </summary>
    public class DropTargetInsertionAdorner : DropTargetAdorner
    {
        private static readonly Pen s_pen = CreatePen();

        public DropTargetInsertionAdorner(UIElement adornedElement) : base(adornedElement)
        {
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            ItemsControl itemsControl = DropInfo?.VisualTarget as ItemsControl;
            // Nothing is drawn for an empty list or when the handler gave no insert index.
            if (itemsControl == null || itemsControl.Items.Count == 0 || DropInfo.InsertIndex < 0)
            {
                return;
            }
            // Example: with 5 items, InsertIndex 5 draws along the far edge of item 4, and
            // InsertIndex 2 along the near edge of item 2.
            bool afterLast = DropInfo.InsertIndex >= itemsControl.Items.Count;
            int index = afterLast ? itemsControl.Items.Count - 1 : DropInfo.InsertIndex;
            UIElement container = itemsControl.ItemContainerGenerator.ContainerFromIndex(index) as UIElement;
            // A container that has not been generated, as with virtualised items out of view,
            // gives no line.
            if (container == null)
            {
                return;
            }
            Rect rect = new Rect(container.TranslatePoint(new Point(), AdornedElement), container.RenderSize);
            Point start;
            Point end;
            if (DropInfo.VisualTargetOrientation == Orientation.Vertical)
            {
                double y = afterLast ? rect.Bottom : rect.Top;
                start = new Point(rect.Left, y);
                end = new Point(rect.Right, y);
            }
            else
            {
                // In right-to-left flow the near edge is the right one, so the choice of edge
                // flips.
                bool rightEdge = afterLast ^ (DropInfo.VisualTargetFlowDirection == FlowDirection.RightToLeft);
                double x = rightEdge ? rect.Right : rect.Left;
                start = new Point(x, rect.Top);
                end = new Point(x, rect.Bottom);
            }
            drawingContext.DrawLine(s_pen, start, end);
        }

        private static Pen CreatePen()
        {
            var pen = new Pen(Brushes.Gray, 2.0);
            // Frozen, so the one shared pen can serve every adorner and is never changed.
            pen.Freeze();
            return pen;
        }
    }
}
