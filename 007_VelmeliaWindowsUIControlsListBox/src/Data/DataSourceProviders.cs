using System;
using System.Collections.Generic;
using System.Collections;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    /// <summary>
    /// Base provider class. Derived class can inherit this class but only
    /// need to implement the methods and properties that they need.
    /// </summary>
    public abstract class DataSourceProvider : IDataSourceProvider, INotifyDataSourceChanged
    {
        /// <summary>Returns whether or not the count of the number of items in this source can be determined.
        /// </summary>
        public abstract bool CanGetCount
        {
            get;
        }

        /// <summary>Gives the total number of items in the source.
        /// </summary>
        /// <returns>The total number of items currently in this source. Subject
        /// to change anytime.</returns>
        public abstract long GetCount();

        /// <summary>This method returns the item at a given position.
        /// </summary>
        public abstract object Fetch(long index);

        #region Changed event support

        /// <summary>This event is raised when the DataSource is
        /// changed such that it invalidates the current content
        /// and may possibly, its size.
        /// </summary>
        public event EventHandler<DataSourceChangedEventArgs> DataSourceChanged;

        public void NotifyReset()
        {
            // Reset and Refresh carry no reference object and a NewCount of 0.
            this.OnDataSourceChanged(new DataSourceChangedEventArgs(DataSourceChangedAction.Reset));
        }

        public void NotifyRefresh()
        {
            this.OnDataSourceChanged(new DataSourceChangedEventArgs(DataSourceChangedAction.Refresh));
        }

        public void NotifyItemsInserted(object item,int count)
        {
            // item reaches DataChanged listeners as NewPosition, and count as NewCount.
            this.OnDataSourceChanged(new DataSourceChangedEventArgs(item, DataSourceChangedAction.Insert, (int)count));
        }

        public void NotifyItemsRemoved(object item,int count)
        {
            this.OnDataSourceChanged(new DataSourceChangedEventArgs(item, DataSourceChangedAction.Remove, (int)count));
        }

        private void OnDataSourceChanged(DataSourceChangedEventArgs e)
        {
            // Nothing happens when no enumerator has subscribed.
            if (this.DataSourceChanged != null)
            {
                this.DataSourceChanged(this, e);
            }
        }

        #endregion
    }

    /// <summary>
    /// Implementation of the provider to support an IList.
    /// </summary>
    public class ListDataSourceProvider : DataSourceProvider
    {
        private IList _list;

        public ListDataSourceProvider(IList list)
        {
            // Only the list reference is kept. Later edits to it are seen through GetCount and
            // Fetch, and through Notify calls.
            this._list = list;
        }

        /// <summary>
        /// Gets a value that indicates whether the current instance
        /// can provide the exact count of items.
        /// </summary>
        public override bool CanGetCount
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gives the total number of items in the underlying IList.
        /// </summary>
        /// <returns>The count on the underlying IList.</returns>
        public override long GetCount()
        {
            // Read on every call, so it reflects the list at that moment.
            return this._list.Count;
        }

        /// <summary>
        /// Fetches an item at the given index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override object Fetch(long index)
        {
            // Out-of-range indices give null instead of throwing. The check also keeps the int
            // cast in range.
            return (index >= this._list.Count || index < 0) ? null : this._list[(int)index];
        }
    }
}
