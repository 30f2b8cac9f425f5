/*
 * Tests of CacheEnumerator, a cache of DataItems kept in index order. They cover ordering, moving
 * past either end, shrinking with SetCacheSize by a count limit or by a ratio, flushing, and
 * finding an item by its data. CacheOf builds a cache from the given indexes. IndexAt moves the
 * given number of steps from before the first item and returns the index of the fetched item, so
 * IndexAt(cache, 1) is the lowest cached index.
 */
using System;
using Velmelia.Windows.UI.Controls.ListBox.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class ListBoxCacheTests
    {
        private static CacheEnumerator CacheOf(params int[] indices)
        {
            var cache = new CacheEnumerator();
            foreach (int index in indices)
            {
                cache.AddItem(new DataItem(index, "item" + index, true));
            }
            return cache;
        }

        private static long IndexAt(CacheEnumerator cache, long move)
        {
            SourcePosition end;
            DataItem item;
            // The move must land on a cached item, or the assertion fails.
            Assert.True(cache.MoveAndFetch(SourcePosition.BeforeFirst, move, 1, out end, out item));
            return item.Index;
        }

        [Fact]
        public void ItemsAddedOutOfOrderAreKeptInIndexOrder()
        {
            CacheEnumerator cache = CacheOf(5, 1, 9, 3);
            // One step from before the first reaches the lowest index, 1, and not 5, the first one
            // added.
            Assert.Equal(1, IndexAt(cache, 1));
            Assert.Equal(3, IndexAt(cache, 2));
            Assert.Equal(5, IndexAt(cache, 3));
            Assert.Equal(9, IndexAt(cache, 4));
        }

        [Fact]
        public void MovingPastEitherEndOfTheCacheGivesItsBoundPosition()
        {
            CacheEnumerator cache = CacheOf(0, 1, 2);
            SourcePosition end;
            DataItem item;
            // Ten steps over three items runs past the end: the call returns false, the end
            // position is after the last, and there is no item.
            Assert.False(cache.MoveAndFetch(SourcePosition.BeforeFirst, 10, 1, out end, out item));
            Assert.True(end.IsAfterLast);
            Assert.Null(item);

            var last = new ItemPosition(new DataItem(2, "item2", true));
            // Going back five steps from index 2 passes the start, giving the before-first
            // position.
            Assert.False(cache.MoveAndFetch(last, -5, 1, out end, out item));
            Assert.True(end.IsBeforeFirst);

            // An item that is not cached gives no position to move from.
            Assert.False(cache.MoveAndFetch(new ItemPosition(new DataItem(7, "other", true)), 1, 1, out end, out item));
            Assert.Null(item);
        }

        [Fact]
        public void ShrinkingTakesNoMoreFromTheStartThanTheLimit()
        {
            CacheEnumerator cache = CacheOf(0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11);
            // Growing to 20 first lets all twelve items stay. Shrinking to 8 then removes 4: the
            // limit of 3 takes 0, 1 and 2 from the start, and 11 goes from the end.
            cache.SetCacheSize(20);
            cache.SetCacheSize(8, 3);
            // 4 go: 3 from the start, 1 from the end.
            Assert.Equal(3, IndexAt(cache, 1));
            // The eighth and last cached item is 10, and the ninth step below finds nothing.
            Assert.Equal(10, IndexAt(cache, 8));
            SourcePosition end;
            DataItem item;
            Assert.False(cache.MoveAndFetch(SourcePosition.BeforeFirst, 9, 1, out end, out item));
        }

        [Fact]
        public void ShrinkingByRatioUsesTheExcessOverTheNewSize()
        {
            CacheEnumerator cache = CacheOf(0, 1, 2, 3, 4, 5, 6, 7, 8, 9);
            cache.SetCacheSize(4);
            // With ten cached and a new size of 2, a ratio of 0.5 allows (10 - 2) * 0.5 = 4 to go
            // from the start, so 0 to 3 go.
            cache.SetCacheSize(2, 0.5);
            // 10 cached over a new size of 2: up to (10 - 2) * 0.5 = 4 may go from the start.
            Assert.Equal(4, IndexAt(cache, 1));
            // A ratio above 1 is rejected.
            Assert.Throws<ArgumentOutOfRangeException>(() => cache.SetCacheSize(1, 1.5));
        }

        [Fact]
        public void FlushRemovesTowardTheChosenEndAndReportsAnEmptyCache()
        {
            CacheEnumerator cache = CacheOf(0, 1, 2, 3, 4);
            // Flushing returns false while items remain.
            Assert.False(cache.FlushCache(1, true));
            Assert.Equal(2, IndexAt(cache, 1));
            Assert.False(cache.FlushCache(1, false));
            // Flushing toward the end leaves the first index at 2.
            Assert.Equal(2, IndexAt(cache, 1));
            // Flushing to zero empties the cache and returns true.
            Assert.True(cache.FlushCache(0, false));
            // A negative count is rejected.
            Assert.Throws<ArgumentOutOfRangeException>(() => cache.FlushCache(-1, true));
        }

        [Fact]
        public void DeepConvertFindsTheCachedItemOfTheData()
        {
            var data = new object();
            var cache = new CacheEnumerator();
            cache.AddItem(new DataItem(4, data, true));
            // The item is found by its data object, and its index is 4.
            Assert.Equal(4, cache.DeepConvert(data).Index);
            // Data that is not cached gives null.
            Assert.Null(cache.DeepConvert(new object()));
        }
    }
}
