/*
 * Turns drops in the scripts library list into data-source moves. Drop reads the target group's
 * category and sends a dragged script to DropScript or a dragged category group to DropCategory,
 * along with whether the drop landed after the target item. The owner given to the constructor
 * supplies that data source. DragOver marks each drag that has drag info as a move and picks
 * ScriptsDropTargetAdorner to draw the mark.
 */
using System.Windows;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.DragDrop;

namespace Velmelia.Affinity.UI.Controls
{
    public class DefaultScriptsDropHandler : Velmelia.Windows.DragDrop.DefaultDropHandler
    {
        /// <summary>
        /// Its DataSource is read again on every drop rather than cached, so a data source replaced
        /// on the owner is used from the next drop.
        /// </summary>
        private UI.DragDrop.IScriptsDataSourceProvider m_owner;
        public DefaultScriptsDropHandler(UI.DragDrop.IScriptsDataSourceProvider owner)
        {
            m_owner = owner;
        }

        public override int Drop(IDropInfo dropInfo)
        {
            // A drop outside any group does nothing, and so does a group whose name casts to a
            // null category.
            if (dropInfo.TargetGroup != null)
            {
                var categoryName = (ScriptsLibraryPageDataSource.Category)dropInfo.TargetGroup.Name;

                if (categoryName != null)
                {
                    // Dragging a script...
                    if (dropInfo.DragInfo.SourceItem is ScriptsLibraryPageDataSource.Script)
                    {
                        // An insert index of -1 passes null as the neighbouring script. Otherwise
                        // TargetItem is cast to Script, so it must be a Script or null, or the
                        // cast throws.
                        if (dropInfo.InsertIndex == -1)
                        {
                            // Category.Empty is passed as null, so the data source sees it as no
                            // category. The last argument is true only for AfterTargetItem.
                            m_owner.DataSource.DropScript(
                                (ScriptsLibraryPageDataSource.Script)dropInfo.DragInfo.SourceItem,
                                categoryName == ScriptsLibraryPageDataSource.Category.Empty ? null : categoryName,
                                null,
                                dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem);
                        }
                        else
                        {
                            m_owner.DataSource.DropScript(
                                (ScriptsLibraryPageDataSource.Script)dropInfo.DragInfo.SourceItem,
                                categoryName == ScriptsLibraryPageDataSource.Category.Empty ? null : categoryName,
                                (ScriptsLibraryPageDataSource.Script)dropInfo.TargetItem,
                                dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem);
                        }
                    }

                    // Reordering the groups. Don't really care about the scripts insertion position.
                    else if (dropInfo.DragInfo.SourceGroup != null)
                    {
                        // Only groups named by a Category are reordered, and any other source
                        // group is ignored. Unlike the script path, the target category goes
                        // through as is, Empty included.
                        if (dropInfo.DragInfo.SourceGroup.Name is ScriptsLibraryPageDataSource.Category)
                        {
                            m_owner.DataSource.DropCategory(
                                (ScriptsLibraryPageDataSource.Category)dropInfo.DragInfo.SourceGroup.Name,
                                categoryName,
                                dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem);
                        }
                    }
                }
            }
            // -1 is returned on every path, whether or not anything moved.
            return -1;
        }

        /// <summary>
        /// Accepts every drag from this program as a move and always draws the scripts adorner,
        /// whatever is being dragged.
        /// </summary>
        public override void DragOver(IDropInfo dropInfo)
        {
            // Without drag info nothing is set, and the drop info keeps the values it already had.
            if (dropInfo.DragInfo == null)
            {
                return;
            }
            dropInfo.DropTargetAdorner = typeof(ScriptsDropTargetAdorner);
            // Both the drag side and the drop side are set to Move.
            dropInfo.DragInfo.Effects = DragDropEffects.Move;
            dropInfo.Effects = DragDropEffects.Move;
            dropInfo.NotHandled = false;
        }
    }
}
