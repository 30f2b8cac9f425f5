/*
 * Wraps one data source enumerator and passes calls straight through to it, adding only a null
 * check at construction and a guard for caching support. Handlers attached to DataChanged are
 * added to and removed from the wrapped enumerator itself, so they receive its events directly.
 */
using System;
using System.Collections.Generic;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public class DataSourceEnumeratorManager
    {
        private IDataSourceEnumerator _dataSourceEnumerator;

        public event EventHandler<DataChangedEventArgs> DataChanged
        {
            add
            {
                this._dataSourceEnumerator.DataChanged += value;
            }
            remove
            {
                this._dataSourceEnumerator.DataChanged -= value;
            }
        }

        public long Index
        {
            get { return this._dataSourceEnumerator.Index; }
        }

        public long ItemCount
        {
            get { return this._dataSourceEnumerator.ItemCount; }
        }
        
        /// <summary>
        /// True only when the wrapped enumerator also implements ICachingEnumerator, the same test
        /// SetCacheSize relies on.
        /// </summary>
        public bool IsCachingEnumerator
        {
            get
            {
                return this._dataSourceEnumerator is ICachingEnumerator;
            }
        }

        /// <summary>
        /// Does nothing for enumerators without caching support; for DataSourceEnumerator any
        /// trimming from the start of the cache is bounded by its current position.
        /// </summary>
        public void SetCacheSize(int size)
        {
            if (this._dataSourceEnumerator is ICachingEnumerator)
            {
                ((ICachingEnumerator) this._dataSourceEnumerator).SetCacheSize(size);
            }
        }

        public DataSourceEnumeratorManager(IDataSourceEnumerator dataSourceEnumerator)
        {
            if (dataSourceEnumerator == null)
            {
                throw new ArgumentNullException("dataSourceEnumerator cannot be null");
            }
            this._dataSourceEnumerator = dataSourceEnumerator;
        }

        public void Reset()
        {
            this._dataSourceEnumerator.Reset();
        }

        public void Remove(DataItem where)
        {
            this._dataSourceEnumerator.Remove(where);
        }

        #region Implementation of IDeepConvert

        public DataItem DeepConvert(object item)
        {
            return this._dataSourceEnumerator.DeepConvert(item);
        }

        #endregion

        /// <summary>
        /// For DataSourceEnumerator the move count is relative to the current position, not an
        /// absolute index.
        /// </summary>
        public bool MoveAndFetch(long expectedMoveCount, int expectedFetchCount,out DataItem fetchedItem)
        {
            return this._dataSourceEnumerator.MoveAndFetch(expectedMoveCount, expectedFetchCount, out fetchedItem);
        }
    }
}
