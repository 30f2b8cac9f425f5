using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Velmelia.Windows.DragDrop;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Marks where a dragged item will land when it is over another item of a list: a line along
    /// the top edge of the item when the pointer is over its upper half, along the bottom edge when
    /// over its lower half, so the line shows the same slot as the drop handler's midpoint rule.
    /// </summary>
    public class BrushDropTargetAdorner : DropTargetAdorner
    {
        private static readonly Pen m_Pen;

        public BrushDropTargetAdorner(UIElement adornedElement) : base(adornedElement)
        {
        }

        /// <summary>
        /// The pen is frozen once and shared by all instances.
        /// </summary>
        static BrushDropTargetAdorner()
        {
            m_Pen = new Pen(Brushes.Gray, 2);
            m_Pen.Freeze();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Nothing is drawn without an item under the pointer.
            UIElement item = DropInfo == null ? null : DropInfo.VisualTargetItem;
            if (item == null)
            {
                return;
            }

            Rect bounds = new Rect(item.TranslatePoint(new Point(0.0, 0.0), AdornedElement), item.RenderSize);
            double y = Mouse.GetPosition(item).Y < bounds.Height / 2.0 ? bounds.Top : bounds.Bottom;
            drawingContext.DrawLine(m_Pen, new Point(bounds.Left, y), new Point(bounds.Right, y));
        }
    }
}
