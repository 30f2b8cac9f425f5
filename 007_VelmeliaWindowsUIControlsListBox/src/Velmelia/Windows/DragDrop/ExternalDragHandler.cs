using System.Windows;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Drags the item under the mouse out to somewhere else (a document, another panel), as a
    /// copy: the list it comes from never takes it back as a move of its own items.
    /// </summary>
    public class ExternalDragHandler : DefaultDragHandler
    {
        public override bool IsExternal
        {
            get { return true; }
        }

        public override void StartDrag(IDragInfo dragInfo)
        {
            dragInfo.Data = dragInfo.SourceItem;
            dragInfo.Effects = dragInfo.Data != null ? DragDropEffects.Copy : DragDropEffects.None;
        }
    }
}
