using System.Windows;
using System.Windows.Data;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// What a drag started from: the source element, the item under the mouse, and the data and
    /// effects the drag handler chose in StartDrag.
    /// </summary>
    public interface IDragInfo
    {
        object Data { get; set; }

        /// <summary>
        /// The data object handed to the system drag; when the handler sets none, one is made that
        /// carries Data under DragDrop.DataFormat.
        /// </summary>
        IDataObject DataObject { get; set; }

        DragDropEffects Effects { get; set; }

        object SourceItem { get; }

        CollectionViewGroup SourceGroup { get; }

        UIElement VisualSource { get; }

        UIElement VisualSourceItem { get; set; }
    }
}
