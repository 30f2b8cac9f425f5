/*
 * Drag handler for library items that marks drags as external with no live insertion, and refuses
 * to start dragging a macro whose parent category is sync-controlled.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.DragDrop;

namespace Velmelia.Affinity.UI.Controls
{
    public class DefaultLibraryDragHandler : DefaultDragHandler
    {
        public override bool IsExternal => true;
        public override bool IsLiveInsert => false;
        public override bool CanStartDrag(IDragInfo dragInfo)
        {
            if(dragInfo.SourceItem is LibraryPageDataSource.Macro macro &&macro.ParentCategory.IsSyncControlled)
            {
                return false;
            }
            return true;
        }
    }
}
