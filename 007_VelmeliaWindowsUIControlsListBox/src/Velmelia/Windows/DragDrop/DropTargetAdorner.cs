using System.Windows;
using System.Windows.Documents;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Drawn over a drop target while a drag is over it; DragDrop creates it from the drop handler's
    /// DropTargetAdorner type (with this constructor) and redraws it on every move.
    /// </summary>
    public abstract class DropTargetAdorner : Adorner
    {
        public IDropInfo DropInfo { get; set; }

        protected DropTargetAdorner(UIElement adornedElement) : base(adornedElement)
        {
            IsHitTestVisible = false;
        }
    }
}
