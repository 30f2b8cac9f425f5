using System.Windows;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Drags the item under the mouse, to be moved or copied within this program.
    /// </summary>
    public class DefaultDragHandler : IDragSource
    {
        public virtual bool IsExternal
        {
            get { return false; }
        }

        public virtual bool IsLiveInsert
        {
            get { return false; }
        }

        public virtual bool CanStartDrag(IDragInfo dragInfo)
        {
            return dragInfo.SourceItem != null;
        }

        public virtual void StartDrag(IDragInfo dragInfo)
        {
            dragInfo.Data = dragInfo.SourceItem;
            dragInfo.Effects = dragInfo.Data != null ? DragDropEffects.Copy | DragDropEffects.Move : DragDropEffects.None;
        }
    }
}
