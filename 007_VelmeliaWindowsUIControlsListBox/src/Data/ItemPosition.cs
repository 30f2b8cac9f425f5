using System;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    /// <summary>
    /// This class represents a position in a source.
    /// </summary>
    public class ItemPosition : SourcePosition
    {
        /// <summary>
        /// Gets the current item.
        /// </summary>
        private object _item;
        public object Item
        {
            get { return _item; }
        }

        /// <summary>
        /// This constructor creates a new instance of ItemPosition.
        /// </summary>
        /// <param name="item"></param>
        public ItemPosition(object item)
        {
            // A position always holds an item. CacheEnumerator.FindIndex casts Item to DataItem,
            // so positions passed there must wrap a DataItem.
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            _item = item; 
        }
    }
}
