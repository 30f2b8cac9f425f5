using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Where a drag is over a drop target: the target element, the item under the mouse, the index
    /// an insert would go to, and the data dragged.
    /// </summary>
    public interface IDropInfo
    {
        object Data { get; }

        /// <summary>
        /// The drag that started in this program; null for data dragged in from elsewhere.
        /// </summary>
        IDragInfo DragInfo { get; }

        Point DropPosition { get; }

        /// <summary>
        /// The DropTargetAdorner type to show over the target (for example DropTargetAdorners.Insert);
        /// null shows none.
        /// </summary>
        Type DropTargetAdorner { get; set; }

        DragDropEffects Effects { get; set; }

        /// <summary>
        /// The index in the target collection an insert goes to; -1 over a group with no item.
        /// </summary>
        int InsertIndex { get; }

        RelativeInsertPosition InsertPosition { get; }

        IEnumerable TargetCollection { get; }

        object TargetItem { get; }

        CollectionViewGroup TargetGroup { get; }

        UIElement VisualTarget { get; }

        UIElement VisualTargetItem { get; }

        Orientation VisualTargetOrientation { get; }

        FlowDirection VisualTargetFlowDirection { get; }

        /// <summary>
        /// Set by a handler that leaves the event to the element's own drag handling.
        /// </summary>
        bool NotHandled { get; set; }
    }
}
