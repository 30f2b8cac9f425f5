/*
 * Tests of DataSourceEnumerator over a ListDataSourceProvider, of DataSource choosing between a
 * child provider and a main provider, of provider change notifications, and of DataItem
 * comparison. Enumerate wraps a copy of the given items with no child provider and resets the
 * enumerator before returning it. ReplaceProvider raises whatever DataSourceChanged arguments it
 * is given, which is how the Replace action is sent.
 */
using System;
using System.Collections.Generic;
using Velmelia.Windows.UI.Controls.ListBox.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class ListBoxDataTests
    {
        private static DataSourceEnumerator Enumerate(params object[] items)
        {
            // The items are copied into a new list. The first argument is the child provider,
            // which is null here.
            var enumerator = new DataSourceEnumerator(null, new ListDataSourceProvider(new List<object>(items)));
            enumerator.Reset();
            return enumerator;
        }

        [Fact]
        public void EnumeratorWalksTheListInOrderAndStopsAtTheEnd()
        {
            DataSourceEnumerator enumerator = Enumerate("a", "b", "c");
            var seen = new List<object>();
            while (enumerator.MoveNext())
            {
                seen.Add(enumerator.Current.Data);
                // Each item's Index matches its position in the list.
                Assert.Equal(seen.Count - 1, enumerator.Current.Index);
            }
            Assert.Equal(new object[] { "a", "b", "c" }, seen);
            // Running off the end leaves the enumerator on the last item.
            Assert.Equal(2, enumerator.Index);
            Assert.Equal("c", enumerator.Current.Data);
        }

        [Fact]
        public void MoveAndFetchGoesBackThroughTheCacheAndRefusesToLeaveTheSource()
        {
            DataSourceEnumerator enumerator = Enumerate("a", "b", "c", "d");
            DataItem item;
            // The moves are relative: from before the first (-1), 3 steps reach index 2, "c", and
            // then -2 reaches index 0, "a".
            Assert.True(enumerator.MoveAndFetch(3, 1, out item));
            Assert.Equal("c", item.Data);
            Assert.True(enumerator.MoveAndFetch(-2, 1, out item));
            Assert.Equal("a", item.Data);
            Assert.Equal(0, enumerator.Index);
            // A move that would leave the source returns false and keeps the index at 0.
            Assert.False(enumerator.MoveAndFetch(-1, 1, out item));
            Assert.Equal(0, enumerator.Index);
        }

        [Fact]
        public void ResetStartsAgainBeforeTheFirstItem()
        {
            DataSourceEnumerator enumerator = Enumerate("a", "b");
            enumerator.MoveNext();
            enumerator.MoveNext();
            enumerator.Reset();
            // Reset returns to -1 and clears Current.
            Assert.Equal(-1, enumerator.Index);
            Assert.Null(enumerator.Current);
            Assert.True(enumerator.MoveNext());
            Assert.Equal("a", enumerator.Current.Data);
        }

        [Fact]
        public void ChildProviderItemIsUsedOnlyWhenItIsADataItem()
        {
            var list = new List<object> { "plain" };
            var child = new ListDataSourceProvider(new List<object> { new DataItem(0, "child", true) });
            // DataSource takes the child provider first and the main provider second.
            var enumerator = (DataSourceEnumerator)new DataSource(child, new ListDataSourceProvider(list)).GetEnumerator();
            enumerator.Reset();
            Assert.True(enumerator.MoveNext());
            // The child's entry at index 0 is a DataItem, so it is used in place of "plain".
            Assert.Equal("child", enumerator.Current.Data);

            var notDataItems = new ListDataSourceProvider(new List<object> { "other" });
            enumerator = (DataSourceEnumerator)new DataSource(notDataItems, new ListDataSourceProvider(list)).GetEnumerator();
            enumerator.Reset();
            Assert.True(enumerator.MoveNext());
            // The child's entry here is a string, so the main list's "plain" is used instead.
            Assert.Equal("plain", enumerator.Current.Data);
        }

        [Fact]
        public void ProviderReadsTheListLiveAndGivesNullOutsideIt()
        {
            var list = new List<object> { "a" };
            var provider = new ListDataSourceProvider(list);
            // The item is added after the provider is made, and the provider sees it, so it reads
            // the list itself rather than a copy.
            list.Add("b");
            Assert.Equal(2, provider.GetCount());
            Assert.Equal("b", provider.Fetch(1));
            // Indexes outside the list, on either side, give null rather than throwing.
            Assert.Null(provider.Fetch(2));
            Assert.Null(provider.Fetch(-1));
        }

        [Fact]
        public void ProviderChangesReachEnumeratorListenersExceptReplace()
        {
            var provider = new ListDataSourceProvider(new List<object> { "a", "b" });
            // No Reset is needed before the enumerator passes on provider changes.
            var enumerator = new DataSourceEnumerator(null, provider);
            var raised = new List<DataChangedEventArgs>();
            enumerator.DataChanged += (sender, e) => raised.Add(e);

            provider.NotifyItemsInserted("b", 3);
            provider.NotifyItemsRemoved("a", 1);
            provider.NotifyReset();

            Assert.Equal(new[] { DataChangedAction.Insert, DataChangedAction.Remove, DataChangedAction.Reset },
                raised.ConvertAll(e => e.Action));
            // An insert carries the given item as NewPosition and the count as NewCount, and its
            // OldPosition is null.
            Assert.Equal("b", raised[0].NewPosition);
            Assert.Equal(3, raised[0].NewCount);
            Assert.Null(raised[0].OldPosition);

            raised.Clear();
            // Replace has no enumerator counterpart, so nothing is raised.
            var replace = new DataSourceChangedEventArgs("a", DataSourceChangedAction.Replace, 1);
            // The list provider has no notify method for Replace, so ReplaceProvider raises those
            // arguments directly.
            var direct = new ReplaceProvider();
            var watcher = new DataSourceEnumerator(null, direct);
            watcher.DataChanged += (sender, e) => raised.Add(e);
            direct.Raise(replace);
            Assert.Empty(raised);
        }

        [Fact]
        public void LoadedItemsWithEqualDataCompareEqualOtherwiseByIndex()
        {
            // Both items are loaded and their data is equal, so they compare as 0 despite indexes
            // 1 and 5.
            Assert.Equal(0, DataItem.Compare(new DataItem(1, "a", true), new DataItem(5, "a", true)));
            // Two unloaded items with the same index and data are still not equal.
            Assert.NotEqual(new DataItem(1, "a", false), new DataItem(1, "a", false));
            // When the data differs, the lower index, 1, compares as less.
            Assert.Equal(-1, DataItem.Compare(new DataItem(1, "a", true), new DataItem(5, "b", true)));
            // The data is equal but the items are unloaded, so the comparison goes by index: 5
            // against 1 gives 1.
            Assert.Equal(1, DataItem.Compare(new DataItem(5, "a", false), new DataItem(1, "a", false)));
        }

        private class ReplaceProvider : IDataSourceProvider
        {
            public event EventHandler<DataSourceChangedEventArgs> DataSourceChanged;

            public bool CanGetCount => true;

            public long GetCount() => 0;

            public object Fetch(long index) => null;

            public void NotifyReset()
            {
            }

            public void NotifyRefresh()
            {
            }

            public void NotifyItemsInserted(object item, int count)
            {
            }

            public void NotifyItemsRemoved(object item, int count)
            {
            }

            /// <summary>
            /// The watcher subscribes before Raise is called, so the event has a handler when it is
            /// invoked.
            /// </summary>
            public void Raise(DataSourceChangedEventArgs e) => DataSourceChanged(this, e);
        }
    }
}
