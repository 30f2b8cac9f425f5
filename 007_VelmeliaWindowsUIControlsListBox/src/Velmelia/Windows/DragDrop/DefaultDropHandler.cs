using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Accepts the dragged items into the target's list at the insert index: moved when they come
    /// from the same list, copied in otherwise. A drag source that is external is left to make the
    /// change itself, so nothing is rearranged here.
    /// </summary>
    public class DefaultDropHandler : IDropTarget
    {
        /// <summary>
        /// The dragged data as a sequence of items: a collection as its elements (a string as
        /// itself), anything else as the one item; nothing for null.
        /// </summary>
        public static IEnumerable ExtractData(object data)
        {
            if (data == null)
            {
                return Enumerable.Empty<object>();
            }
            if (data is IEnumerable enumerable && !(data is string))
            {
                return enumerable;
            }
            return Enumerable.Repeat(data, 1);
        }

        public virtual bool CanAcceptDropInfo(IDropInfo dropInfo)
        {
            if (dropInfo == null || dropInfo.DragInfo == null || dropInfo.Data == null)
            {
                return false;
            }
            IList list = dropInfo.TargetCollection as IList;
            return list != null && !list.IsReadOnly && !list.IsFixedSize;
        }

        public virtual void DragOver(IDropInfo dropInfo)
        {
            if (CanAcceptDropInfo(dropInfo))
            {
                dropInfo.DropTargetAdorner = DropTargetAdorners.Insert;
                dropInfo.Effects = ReferenceEquals(GetSourceCollection(dropInfo), dropInfo.TargetCollection)
                    ? DragDropEffects.Move
                    : DragDropEffects.Copy;
                IDragSource dragSource = GetDragSource(dropInfo);
                if (dragSource != null && dragSource.IsLiveInsert && !dragSource.IsExternal && dropInfo.Effects == DragDropEffects.Move)
                {
                    MoveItems(dropInfo);
                }
            }
            else
            {
                dropInfo.Effects = DragDropEffects.None;
            }
        }

        public virtual int Drop(IDropInfo dropInfo)
        {
            IDragSource dragSource = GetDragSource(dropInfo);
            if (!CanAcceptDropInfo(dropInfo) || (dragSource != null && dragSource.IsExternal))
            {
                return -1;
            }
            if (ReferenceEquals(GetSourceCollection(dropInfo), dropInfo.TargetCollection))
            {
                return MoveItems(dropInfo);
            }
            IList target = (IList)dropInfo.TargetCollection;
            int insertIndex = dropInfo.InsertIndex < 0 || dropInfo.InsertIndex > target.Count ? target.Count : dropInfo.InsertIndex;
            int first = insertIndex;
            foreach (object item in ExtractData(dropInfo.Data).Cast<object>().ToList())
            {
                target.Insert(insertIndex++, item);
            }
            return first;
        }

        public virtual void DragEnter(IDropInfo dropInfo, IDragSource dragSource)
        {
        }

        public virtual void DragLeave(IDropInfo dropInfo, IDragSource dragSource)
        {
        }

        /// <summary>
        /// Moves the dragged items within the target list to the insert index (counted before the
        /// move); returns the index of the first of them afterwards.
        /// </summary>
        private static int MoveItems(IDropInfo dropInfo)
        {
            IList list = (IList)dropInfo.TargetCollection;
            int insertIndex = dropInfo.InsertIndex < 0 || dropInfo.InsertIndex > list.Count ? list.Count : dropInfo.InsertIndex;
            List<object> items = ExtractData(dropInfo.Data).Cast<object>().Where(list.Contains).ToList();
            foreach (object item in items)
            {
                int index = list.IndexOf(item);
                if (index < insertIndex)
                {
                    insertIndex--;
                }
                list.RemoveAt(index);
            }
            int first = insertIndex;
            foreach (object item in items)
            {
                list.Insert(insertIndex++, item);
            }
            return first;
        }

        private static IEnumerable GetSourceCollection(IDropInfo dropInfo)
        {
            return (dropInfo.DragInfo as DragInfo)?.SourceCollection;
        }

        private static IDragSource GetDragSource(IDropInfo dropInfo)
        {
            return (dropInfo.DragInfo as DragInfo)?.DragSource;
        }
    }
}
