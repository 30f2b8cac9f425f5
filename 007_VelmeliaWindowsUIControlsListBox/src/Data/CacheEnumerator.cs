using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    /// <summary>
    /// Cache of DataItems. Indices in this class are positions in the cache, not source indices.
    /// AddItem inserts in DataItem.Compare order.
    /// </summary>
    public class CacheEnumerator : ICachingEnumerator, IDeepConverter
    {
        private int _cacheSize;
        public int CacheSize
        {
            get
            {
                return _cacheSize;
            }
            private set
            {
                _cacheSize = value;
            }
        }

        List<DataItem> _cachedItems = new List<DataItem>();

        /// <summary>
        /// This method sets the cache size. It trims the cache if the size is smaller than the current count
        /// in the cache.
        /// </summary>
        /// <param name="size"></param>
        public void SetCacheSize(int size)
        {
            // A ratio of 0 takes nothing from the start; the whole excess is cut from the end.
            SetCacheSize(size, 0.0);
        }

        /// <summary>
        /// This method sets the cache size. It trims the cache if the size is smaller than the current count
        /// in the cache.
        /// </summary>
        /// <param name="size"></param>
        public void SetCacheSize(int size, double topLimitTrimRatio)
        {
            if (topLimitTrimRatio < 0 || topLimitTrimRatio > 1)
            {
                throw new ArgumentOutOfRangeException("topTrimRatio",
                "topTrimRation must be greater than or equal to zero and less than or equal to one.");
            }
            // Uses the size passed to this call. With 30 cached, a new size of 20
            // and a ratio of 0.45, up to (int)(10 * 0.45) = 4 items may go from the start.
            int max = (int)((Math.Max(0, _cachedItems.Count - size)) * topLimitTrimRatio);
            SetCacheSize(size, max);
        }

        /// <summary>This method sets the cache size. It trims the cache
        ///	if the size is smaller than the current count in the cache.
        ///  The trimming is done starting at the position from the beginning.</summary>
        public void SetCacheSize(int size, SourcePosition topLimitTrim)
        {
            int? topLimitTrimIndex = null;

            if (topLimitTrim != null)
            {
                // An uncached position gives null, which becomes 0, so the whole excess is cut
                // from the end. AfterLast gives the cache count, so the whole excess may come from
                // the start.
                topLimitTrimIndex = FindIndex(topLimitTrim, 0, 1);
            }

            SetCacheSize(size, topLimitTrimIndex.GetValueOrDefault());
        }

        /// <summary>This method sets the cache size. It trims the cache
        /// if the size is smaller than the current count in the cache.
        /// The trimming is done by count, starting at the beginning.</summary>
        public void SetCacheSize(int size, int topLimitTrim)
        {
            int oldCacheSize = CacheSize;
            // An unchanged size returns without trimming, even if the cache holds more than
            // CacheSize. Growing only records the new size.
            if (oldCacheSize != size)
            {
                CacheSize = size;

                if (oldCacheSize > size)
                {
                    TrimCache(topLimitTrim);
                }
            }
        }

        /// <summary>
        /// This method will move the next movableCount items from the original startIndex and
        /// return FetchCount number of items.
        /// </summary>
        /// <param name="sourcePosition">Must not be beforefirst or afterlast</param>
        /// <param name="movableCount"></param>
        /// <param name="FetchCount"></param>
        /// <param name="endPosition">equal to startPosition if movableCount equals to zero</param>
        /// <param name="fetchedItems"></param>
        /// <returns>Only moved part must be available (can be fetched) in the source, but the</returns>
        public bool MoveAndFetch(SourcePosition sourcePosition,
            long expectedMoveCount,
            int expectedFetchCount,
            out SourcePosition endPosition,
            out DataItem fetchedItem)
        {
            bool success = false;

            // The base FindIndex ignores the move and fetch counts. An uncached item gives null,
            // and then endPosition stays at the start position.
            int? startIndex = FindIndex(sourcePosition, expectedMoveCount, expectedFetchCount);

            if (startIndex == null || _cachedItems.Count == 0)
            {
                endPosition = sourcePosition;
                fetchedItem = null;
                success = false;
            }
            else
            {
                long actualMove = 0;

                success = FetchCacheData(startIndex.Value, expectedMoveCount, expectedFetchCount, out actualMove, out fetchedItem, out endPosition);

            }

            return success;
        }

        /// <summary>
        /// This method fetches from the cache
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="moveCount"></param>
        /// <param name="fetchCount"></param>
        /// <param name="actualMove"></param>
        /// <param name="data"></param>
        /// <param name="endPosition"></param>
        /// <returns></returns>
        private bool FetchCacheData(int startIndex, long moveCount, int fetchCount,
            out long actualMove, out DataItem data, out SourcePosition endPosition)
        {
            data = null;
            endPosition = null;

            // Already outside the cache and not moving back in: reports success with no item and a
            // null end position.
            if ((startIndex <= -1) && (moveCount <= 0)) // already before first
            {
                actualMove = 0;
                endPosition = null;
                return true;
            }
            else if ((startIndex >= (_cachedItems.Count)) && (moveCount >= 0))	// already after last
            {
                actualMove = 0;
                endPosition = null;
                return true;
            }

            // Clamps the target to [-1, Count]. With 10 cached, start 8 and move 5, 13 clamps to
            // 10, giving actualMove 2 and AfterLast with false.
            int endIndex = Convert.ToInt32(Math.Max(-1, Math.Min(_cachedItems.Count, (startIndex + moveCount))));
            actualMove = endIndex - startIndex;

            if (endIndex == -1)
            {
                // Landing on either sentinel returns false; DataSourceEnumerator then checks the
                // source bounds itself.
                endPosition = SourcePosition.BeforeFirst;
                return false;
            }
            else if (endIndex == _cachedItems.Count)
            {
                endPosition = SourcePosition.AfterLast;
                return false;
            }
            else
            {
                data = _cachedItems[endIndex];
                endPosition = new ItemPosition(data);
                return true;
            }
        }

        #region Cache modifying methods

        /// <summary>
        /// This method adds the passed item in the cache.
        /// </summary>
        /// <param name="item"></param>
        ///<remarks>If the Index value of DataItem is greater than the one in the cache, then it is
        /// added at the end position.
        /// Else if it's less than the first one in the cache, it is added at the start position.
        /// If the values of cached item are the same as the new item, then the position of third value is 
        /// indeterminent.</remarks>
        public DataItem AddItem(DataItem dataItem)
        {
            int? insertIndex;

            // GetInsertIndex throws on an empty cache, so the first item goes straight to 0.
            if (_cachedItems.Count > 0)
            {
                insertIndex = GetInsertIndex(dataItem);
            }
            else
            {
                insertIndex = 0;
            }

            // Only a new item is passed, so nothing is removed.
            HandleItemChangeCore(false, null, true, insertIndex, dataItem);
            return dataItem;
        }

        /// <summary>
        /// The protocol for updating SourceHandler data is;
        ///  1) Change SourceHandler data
        ///  2) Update cached data
        /// The underlying protocol for updating cached data is;
        ///  1) check if the changed item is already cached (i.e. within startIndex and endIndex)
        ///  2) Remove the item from the old oldIndex if needed
        ///     Insert the item to newIndex if needed
        ///     If newIndex is after last or before first and oldIndex is after first and before after last, then
        ///     update cached data
        ///  3) calculate new endIndex easily
        /// </summary>
        /// <param name="haveOldItem"></param>
        /// <param name="oldIndex"></param>
        /// <param name="haveNewItem"></param>
        /// <param name="newIndex"></param>
        /// <param name="newItem"></param>
        public void HandleItemChangeCore(bool? haveOldItem, int? oldIndex,
            bool? haveNewItem, int? newIndex, DataItem newItem)
        {
            // if haveOldItem is false, then ignore index value
            if (haveOldItem == false && haveOldItem != null)
            {
                oldIndex = null;
            }

            // if haveNewItem is false, then ignore index value
            if (haveNewItem == false && haveNewItem != null)
            {
                newIndex = null;
            }

            // if newIndex is equal to int.MinValue, then it's before first, then do nothing
            // if newIndex is equal to int.MaxValue, then it's after last, then do nothing

            if (oldIndex != null && oldIndex != int.MinValue && oldIndex != int.MaxValue)
            {
                // Any index other than null and the two sentinels marks the item as present, even
                // when the flag was null.
                haveOldItem = true;
            }

            if (newIndex != null && newIndex != int.MinValue && newIndex != int.MaxValue)
            {
                haveNewItem = true;
            }

            // change added
            if ((newIndex != null) && (newIndex >= 0) && (newIndex <= _cachedItems.Count))
            {
                // update cache
                _cachedItems.Insert(newIndex.Value, newItem);

                // Cutoff case:
                // after inserting an item at or before the old index, the old index has shifted.

                if ((oldIndex != null) && (oldIndex != int.MinValue) && (oldIndex != int.MaxValue)
                    && (oldIndex >= newIndex))
                {
                    // Example: old 3, new 1. After the insert, the old item sits at 4 and is
                    // removed from there.
                    oldIndex = (oldIndex + 1);
                }
            }

            // remove
            if ((oldIndex != null) && (oldIndex >= 0) && (oldIndex < _cachedItems.Count))
            {
                // Negative indices, int.MaxValue and indices past the end remove nothing.
                _cachedItems.RemoveAt(oldIndex.Value);
            }
        }

        /// <summary>
        /// Gets the index at which the item should be inserted into the list as though it was sorted.
        /// Only works if the cached data was sorted and the new item comes in sorted order.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int GetInsertIndex(DataItem item)
        {
            int returnIndex = 0;

            if (_cachedItems.Count == 0)
            {
                // Callers must handle the empty cache first, as AddItem does.
                throw new ArgumentOutOfRangeException();
            }
            else if (DataItem.Compare(item, _cachedItems[0]) < 0)
            {
                return 0;
            }

            // Returns the first position whose item compares greater than the new one, or Count if
            // none does, so equal items go after existing ones. With items comparing as 2, 5, 9, a
            // 6 goes to 2 and a 9 to 3.
            for (int i = 0; i < _cachedItems.Count; i++)
            {
                returnIndex = i;
                if (DataItem.Compare(item, _cachedItems[i]) < 0)
                {
                    break;
                }
                returnIndex = _cachedItems.Count;
            }

            return returnIndex;
        }

        /// <summary>
        /// -1 means the cache is empty. int.MinValue or int.MaxValue means the item is not cached
        /// and sorts before the first cached item, or not before it.
        /// </summary>
        internal int GetRemoveIndex(DataItem item)
        {
            if (_cachedItems.Count == 0)
            {
                return -1;
            }

            int returnIndex = _cachedItems.IndexOf(item);

            if (returnIndex == -1)
            {
                //  if the item does not exist in the list.
                returnIndex = DataItem.Compare(item, _cachedItems[0]) < 0 ? int.MinValue : int.MaxValue;
            }

            return returnIndex;
        }

        #endregion

        /// <summary>
        /// Trim the cache end to conform to CacheSize
        /// </summary>
        /// <param name="topLimitIndex"></param>
        private void TrimCache(int topLimitIndex)
        {
            if (_cachedItems.Count <= CacheSize)
            {
                return;
            }

            int removeCount = (int)(_cachedItems.Count - CacheSize);
            int removeStart = 0;
            int removeEnd = 0;

            // Example: 12 cached, size 8, topLimitIndex 3. That removes 4 items: 3 from the start
            // and 1 from the end.
            this.TrimCache(removeCount, topLimitIndex, out removeStart, out removeEnd);

            if (removeStart > 0)
            {
                // The start is cut first; the end range is then measured on the shortened list.
                _cachedItems.RemoveRange(0, removeStart);
            }
            if (removeEnd > 0)
            {
                _cachedItems.RemoveRange(_cachedItems.Count - removeEnd, removeEnd);
            }
            // Releases spare list capacity after shrinking.
            _cachedItems.TrimExcess();
        }

        /// <summary>
        /// This method calculates how many items to remove from the start and from the end of the cache.
        /// </summary>
        /// <param name="removeCount">indicates actual number of items to remove.</param>
        /// <param name="topLimitIndex">indicates the position pertaining to the application. It is
        /// assumed that all items before this index are not actually displayed in the visual tree.</param>
        /// <param name="removeFromStart"></param>
        /// <param name="removeFromEnd"></param>
        protected virtual void TrimCache(int removeCount, int topLimitIndex, out int removeFromStart, out int removeFromEnd)
        {
            // Never takes more from the start than topLimitIndex, since items from there on may be
            // on screen. The rest comes off the end.
            removeFromStart = Math.Min(topLimitIndex, removeCount);
            removeFromEnd = removeCount - removeFromStart;
        }

        public void ResetCache()
        {
            _cachedItems.Clear();
        }

        public bool FlushCache(int startingIndex, bool towardStart)
        {
            if (startingIndex < 0)
            {
                throw new ArgumentOutOfRangeException("startingIndex", "startingIndex must be greater than or equal to zero.");
            }

            // towardStart removes indices 0 through startingIndex inclusive; otherwise
            // startingIndex to the end is removed. With 10 items and startingIndex 2, that leaves
            // 7 or 2. Returns true when the cache ends up empty.
            if (!towardStart)
            {
                if (_cachedItems.Count > startingIndex)
                {
                    int removeCount = _cachedItems.Count - startingIndex;

                    _cachedItems.RemoveRange(startingIndex, removeCount);
                }
            }
            else
            {
                int removeCount = Math.Min(_cachedItems.Count, (startingIndex + 1));

                _cachedItems.RemoveRange(0, removeCount);
            }
            return _cachedItems.Count == 0;
        }



        #region Find Methods

        /// <summary>
        /// This method returns the index of the data item in the cache.
        /// </summary>
        /// <param name="sourcePosition"></param>
        /// <param name="moveCount"></param>
        /// <returns>-1 if the position is before first, the cache count if the position is after last,
        /// the index of the item if it is cached, otherwise null.</returns>
        public virtual int? FindIndex(SourcePosition sourcePosition, long moveCount, long fetchCount)
        {
            if (sourcePosition.IsBeforeFirst)
            {
                return -1;
            }
            else if (sourcePosition.IsAfterLast)
            {
                return _cachedItems.Count;
            }
            else
            {
                // Any other kind of position gives null.
                if (sourcePosition is ItemPosition)
                {
                    DataItem item = (DataItem)((ItemPosition)sourcePosition).Item;
                    return FindIndex(item, moveCount, fetchCount);
                }
            }
            return null;
        }

        /// <summary>
        /// Looks for the item in cached data.
        /// if item was found return it's index.
        /// if item was not found, returns null.
        /// </summary>
        protected virtual int? FindIndex(DataItem targetItem, long moveCount, long fetchCount)
        {
            int? index = null;

            if (_cachedItems.Count == 0)
            {
                index = null;
            }
            else
            {
                // IndexOf matches by the item's Equals; no ordering is assumed here.
                int i = _cachedItems.IndexOf(targetItem);

                if (i >= 0)
                {
                    index = i;
                }
            }
            return index;
        }

        #endregion

        #region Implementation of IDeepConvert

        /// <summary>
        /// Returns null when no cached item wraps the object. SingleOrDefault throws
        /// InvalidOperationException when more than one does.
        /// </summary>
        public DataItem DeepConvert(object item)
        {
            return (from x in _cachedItems
                    where x.Data == item
                    select x).SingleOrDefault();
        }

        #endregion

    }
}
