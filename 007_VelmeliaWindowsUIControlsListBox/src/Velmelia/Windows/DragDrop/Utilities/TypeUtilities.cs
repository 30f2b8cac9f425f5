using System.Collections;
using System.ComponentModel;

namespace Velmelia.Windows.DragDrop.Utilities
{
    public static class TypeUtilities
    {
        /// <summary>
        /// The list behind a collection that a drop goes into: the collection itself when it is
        /// a list, the source of a collection view when that is; null when there is no list to
        /// change.
        /// </summary>
        public static IList TryGetList(IEnumerable enumerable)
        {
            if (enumerable is ICollectionView view)
            {
                return view.SourceCollection as IList;
            }
            return enumerable as IList;
        }
    }
}
