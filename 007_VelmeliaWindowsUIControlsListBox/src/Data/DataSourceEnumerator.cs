using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    /// <summary>
    /// This is the implementation of data source enumerator.
    /// </summary>
    public class DataSourceEnumerator : DataEnumeratorBase, IDataSourceEnumerator, IEnumerator, IDeepConverter, ICachingEnumerator
    {
        private IDataSourceProvider _provider;
        private IDataSourceProvider _childProvider;
        private DataItem _current;
        private CacheEnumerator _cacheEnumerator;
        private SourcePosition _currentPosition = SourcePosition.BeforeFirst;
        private long _index;

        /// <summary>
        /// Gets the cache size of the underlying cache manager.
        /// </summary>
        public int CacheSize
        {
            get
            {
                return this._cacheEnumerator.CacheSize;
            }
        }

        public long Index
        {
            get { return this._index; }
        }

        public long ItemCount
        {
            get
            {
                // Read live from the provider on each call, so bounds checks see the current
                // count.
                return this._provider.GetCount();
            }
        }

        public DataItem Current
        {
            get
            {
                return this._current;
            }
        }

        object IEnumerator.Current
        {
            get { return this.Current; }
        }

        public DataSourceEnumerator(IDataSourceProvider childProvider, IDataSourceProvider provider)
            : base(provider)
        {
            _provider = provider;
            _childProvider = childProvider;
            _cacheEnumerator = new CacheEnumerator();
        }

        /// <summary>Initializes this enumerator to a position just
        /// before the first item, which then can be accessed via
        ///  MoveNext.</summary>
        public void Initialise()
        {
            // Leaves the stored position and the cache as they are; Reset clears all of them.
            _current = null;
            _index = -1;
        }

        /// <summary>
        /// This method calls the underlying cache manager.
        /// </summary>
        /// <param name="size"></param>
        public void SetCacheSize(int size)
        {
            // Trims around the current position: at most the items before it are removed from the
            // start.
            this._cacheEnumerator.SetCacheSize(size, this._currentPosition);
        }

        /// <summary>
        /// This method calls the underlying cache manager.
        /// </summary>
        /// <param name="size"></param>
        public void SetCacheSize(int size, double topLimitTrimRatio)
        {
            this._cacheEnumerator.SetCacheSize(size, topLimitTrimRatio);
        }

        /// <summary>
        /// This method calls the underlying cache manager.
        /// </summary>
        /// <param name="size"></param>
        public void SetCacheSize(int size, SourcePosition topLimitTrim)
        {
            this._cacheEnumerator.SetCacheSize(size, topLimitTrim);
        }

        /// <summary>
        /// This method will move the next movableCount items from the original startIndex and
        /// return FetchCount number of items.
        /// </summary>
        /// <param name="sourcePosition">Must not be beforefirst or afterlast</param>
        /// <param name="movableCount"></param>
        /// <param name="FetchCount"></param>
        /// <param name="fetchedItems"></param>
        /// <returns></returns>
        public bool MoveAndFetch(long expectedMoveCount,
            int expectedFetchCount,
            out DataItem fetchedItem)
        {
            SourcePosition endPosition = _currentPosition;

            if (this._cacheEnumerator.MoveAndFetch(
                endPosition, expectedMoveCount, expectedFetchCount,
                out endPosition,
                out fetchedItem))
            {
                // The cached neighbour is used only if its Index equals the target. At index 4
                // moving 1, a cached item whose Index is not 5 is replaced by a fresh fetch of
                // item 5, which is then cached.
                if (_index + expectedMoveCount != fetchedItem.Index)
                {
                    _index += expectedMoveCount;
                    fetchedItem = this.FetchItem(_index);
                    this._cacheEnumerator.AddItem(fetchedItem);

                    this._current = fetchedItem;
                    this._currentPosition = new ItemPosition(fetchedItem);
                }
                else
                {
                    _index += expectedMoveCount;

                    this._current = fetchedItem;
                    this._currentPosition = endPosition;
                }

                return true; // just a flag
            }
            else
            {
                // we have reached the end of the world.
                if ((endPosition.IsAfterLast && ((_index + expectedMoveCount) < this.ItemCount)) ||
                    (endPosition.IsBeforeFirst && ((_index + expectedMoveCount) >= 0)))
                {
                    // The cache ran off an end, but the target is still inside the source, so the
                    // item is read from the provider. With 5 items at index 3, a move of 1 fetches
                    // item 4; a move of 2 ends in false.
                    _index += expectedMoveCount;
                    fetchedItem = this.FetchItem(_index);
                    this._cacheEnumerator.AddItem(fetchedItem);

                    this._current = fetchedItem;
                    this._currentPosition = new ItemPosition(fetchedItem);
                    return true; // just a flag
                }
                else if (((_index + expectedMoveCount) >= 0) && (_index + expectedMoveCount) < this.ItemCount)
                {
                    return true;
                }

                // The target is below 0 or at or beyond ItemCount. Index and Current are left
                // unchanged.
                return false; // the cache has reached the end of the world.
            }
        }

        private DataItem FetchItem(long index)
        {
            DataItem item = null;
            // The child provider's result is used only when it is already a DataItem. Anything
            // else, including null, falls back to wrapping the provider's item with its index.
            if (_childProvider != null)
            {
                item = _childProvider.Fetch(index) as DataItem;
            }
            // If _childProvider is null, then _provider shouldn't have any child data.
            // This implementation is to distinguish DataItem if a data source returns other type object as an item such as
            // XmlNode selected by XPath.
            if (item == null)
            {
                item = new DataItem(index, _provider.Fetch(index));
            }
            return item;
        }

        public bool MoveNext()
        {
            DataItem item;
            // Advances one item and fetches nothing more; the new item is in Current.
            return this.MoveAndFetch(1, 0, out item);
        }

        /// <summary>
        /// This method removes all cached items.
        /// </summary>
        public void ResetCache()
        {
            this._cacheEnumerator.ResetCache();
        }

        public bool FlushCache(int startingIndex, bool towardStart)
        {
            return this._cacheEnumerator.FlushCache(startingIndex, towardStart);
        }

        public void Reset()
        {
            // All four are cleared together, so the next move starts from BeforeFirst at index -1.
            this._index = -1;
            this._current = null;
            this._currentPosition = SourcePosition.BeforeFirst;
            this.ResetCache();
        }

        public void Remove(DataItem where)
        {
            int index = this._cacheEnumerator.GetRemoveIndex(where);

            // Sentinel results mean the item is not cached, so nothing is flushed.
            if (index != -1 && index != int.MinValue && index != int.MaxValue)
            {
                // Drops the removed item and every cached item after it. If that empties the
                // cache, the whole enumerator is reset.
                if (this._cacheEnumerator.FlushCache(index, false))
                {
                    this.Reset();
                }
            }
        }

        #region Implementation of IDeepConvert

        public DataItem DeepConvert(object item)
        {
            return this._cacheEnumerator.DeepConvert(item);
        }

        #endregion
    }
}
