/*
 * Turns a finished drag on the library view into a call on the owner's data source, and marks
 * every drag-over from this program as a move. Drop reads the target group's Name as a category. A
 * dragged Macro goes to DropMacro. Any other drag whose source group is named by a category goes
 * to DropCategory. The owner given to the constructor is read at each drop, so whatever DataSource
 * it holds at that moment is the one changed.
 */
using System.Windows;
using Velmelia.Windows.DragDrop;
using Velmelia.Affinity.UI.DragDrop;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
    public class DefaultLibraryDropHandler : DefaultDropHandler
    {
        /// <summary>
        /// Provider whose DataSource is looked up again on every drop rather than kept here.
        /// </summary>
        private ILibraryDataSourceProvider m_owner;

        public DefaultLibraryDropHandler(ILibraryDataSourceProvider owner)
        {
            this.m_owner = owner;
        }

        public override int Drop(IDropInfo dropInfo)
        {
            if (dropInfo.TargetGroup != null)
            {
                // This is an explicit cast, not a type test, so a group whose Name is of another
                // type makes the cast throw before any check below.
                LibraryPageDataSource.Category droppedCategory = (LibraryPageDataSource.Category)dropInfo.TargetGroup.Name;

                if (droppedCategory != null)
                {
                    // A macro has been dropped
                    if (dropInfo.DragInfo.SourceItem is LibraryPageDataSource.Macro)
                    {
                        // An InsertIndex of -1 means there is no target item, so the macro goes to
                        // the group with a null neighbour; Category.Empty is passed on as a null
                        // category.
                        if (dropInfo.InsertIndex == -1)
                        {
                            m_owner.DataSource.
                                DropMacro((LibraryPageDataSource.Macro)dropInfo.DragInfo.SourceItem, droppedCategory == LibraryPageDataSource.Category.Empty ? null : droppedCategory, null, dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem);
                        }
                        else
                        {
                            // Here the target item is cast to Macro and used as the neighbour, and
                            // the last argument is true only when the drop lands after it.
                            m_owner.DataSource.
                                DropMacro((LibraryPageDataSource.Macro)dropInfo.DragInfo.SourceItem, droppedCategory == LibraryPageDataSource.Category.Empty ? null : droppedCategory, (LibraryPageDataSource.Macro)dropInfo.TargetItem, dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem);
                        }
                    }
                    else
                    {
                        // Drags that are not macros act only when the source group is named by a
                        // category; unlike the macro path, Category.Empty is passed through
                        // unchanged.
                        if (dropInfo.DragInfo.SourceGroup != null && (dropInfo.DragInfo.SourceGroup.Name is LibraryPageDataSource.Category))
                        {
                            m_owner.DataSource.
                                DropCategory((LibraryPageDataSource.Category)dropInfo.DragInfo.SourceGroup.Name, droppedCategory, dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem);
                        }
                    }
                }
            }
            // The result is -1 on every path, whether or not anything moved.
            return -1;
        }

        /// <summary>
        /// Every drag-over from this program is accepted as a move and drawn with
        /// LibraryDropTargetAdorner. The dragged item is not checked here.
        /// </summary>
        public override void DragOver(IDropInfo dropInfo)
        {
            // Without drag info the drop info is left untouched.
            if (dropInfo.DragInfo == null)
            {
                return;
            }
            dropInfo.DropTargetAdorner = typeof(LibraryDropTargetAdorner);
            dropInfo.DragInfo.Effects = DragDropEffects.Move;
            dropInfo.Effects = DragDropEffects.Move;
            // Clearing NotHandled marks this drag-over as handled here.
            dropInfo.NotHandled = false;
        }

    }

}
