/*
 * Tests for several interop data sources and helpers: resolving a filler language against its
 * list, tracking selected cross-reference rows, IndexSet membership and clamping, Exif tree nodes,
 * GroupDef equality, and a disposable virtualized collection. Each test builds its own objects,
 * with a fresh ServiceManager where a data source needs one, and checks them only through their
 * public members. The nested Item and Items types give the collection three indexes and record
 * whether an item was disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class InteropDataSourceTests
    {
        [Fact]
        public void FillerLanguageResolvesToTheListsOwnEntryOrElseTheFirst()
        {
            // The Languages list starts empty, and the first assertion relies on that.
            FillerPreferencesDataSource dataSource = new FillerPreferencesDataSource(new ServiceManager());
            LanguageViewModel english = new LanguageViewModel("en-GB", "English");
            LanguageViewModel german = new LanguageViewModel("de-DE", "German");

            // An empty list has nothing to choose.
            dataSource.SelectedLanguage = english;
            // While the list is empty, the language just set is not kept, so the getter returns
            // null.
            Assert.Null(dataSource.SelectedLanguage);

            dataSource.Languages.Add(english);
            dataSource.Languages.Add(german);
            // The same language by code (in another case) is the list's entry.
            dataSource.SelectedLanguage = new LanguageViewModel("DE-de", "Deutsch");
            // Assert.Same checks the instance, so the getter returns the list's own german entry
            // and not the "DE-de" object that was set.
            Assert.Same(german, dataSource.SelectedLanguage);
            // A language the list lacks, or none, falls back to the first.
            dataSource.SelectedLanguage = new LanguageViewModel("fr-FR", "French");
            Assert.Same(english, dataSource.SelectedLanguage);
            dataSource.SelectedLanguage = null;
            // Once the list has entries, null also resolves to the first one, unlike the empty
            // case above.
            Assert.Same(english, dataSource.SelectedLanguage);
        }

        [Fact]
        public void CrossReferenceRowsStaySelectedUntilTheLastIsRemoved()
        {
            CrossReferencePageDataSource dataSource = new CrossReferencePageDataSource(new ServiceManager());
            CrossReferenceItem first = new CrossReferenceItem();
            CrossReferenceItem second = new CrossReferenceItem();

            // The first list holds the added rows and the second the removed rows, as the later
            // calls show.
            dataSource.OnSelectionChanged(new ArrayList { first, second }, new ArrayList());
            Assert.True(dataSource.HasSelectedItems);

            // The same row added twice counts once, so one removal takes it out.
            dataSource.OnSelectionChanged(new ArrayList { first }, new ArrayList { second });
            // At this point first has been added twice and second removed, so one row is still
            // selected.
            Assert.True(dataSource.HasSelectedItems);
            dataSource.OnSelectionChanged(new ArrayList(), new ArrayList { first });
            // One removal empties the selection, so adding first a second time did not count it
            // twice.
            Assert.False(dataSource.HasSelectedItems);
        }

        [Fact]
        public void AnIndexSetHoldsOnlyTheIndexesItWasGiven()
        {
            // Seven indexes are given, with 2, 3 and 4 absent.
            IndexSet set = new IndexSet(new[] { 0, 1, 5, 6, 7, 8, 9 });
            // 3 and 4 are missing, though the range holding 5 and 6 covers the query's end.
            Assert.False(set.ContainsIndexesInRange(new IndexSetRange(3, 4)));
            // If the second argument is read as a count, as the query above takes it, this covers
            // 5 and 6, and both were given.
            Assert.True(set.ContainsIndexesInRange(new IndexSetRange(5, 2)));

            // A repeated index counts once.
            Assert.Equal(1, new IndexSet(new[] { 2, 2 }).Count);

            // Clamping at the index just past the last one adds nothing.
            set.Clamp(10);
            // The count stays at the seven indexes 0, 1 and 5 to 9.
            Assert.Equal(7, set.Count);
            Assert.False(set.Contains(10));
        }

        [Fact]
        public void AnExifDetailNodeTakesChildren()
        {
            ExifPageDataSource.DetailExifData.MetadataTreeItem node = new ExifPageDataSource.DetailExifData.MetadataTreeItem();
            Assert.False(node.HasChildren);

            node.AddChild(new ExifPageDataSource.DetailExifData.MetadataTreeItem());
            Assert.True(node.HasChildren);
        }

        [Fact]
        public void GroupsBuiltApartForTheSameSectionAreOneKey()
        {
            // The two GroupDef values are built separately with the same name and number, and the
            // set keeps one of them. Equality and hashing therefore go by these values, not by
            // reference.
            var groups = new HashSet<GroupDef> { new GroupDef("Queries", 0), new GroupDef("Queries", 0) };
            Assert.Single(groups);
        }

        /// <summary>
        /// Disposal is recorded in a public field so a test can check it after the owning
        /// collection is disposed.
        /// </summary>
        private sealed class Item : IDisposable
        {
            public bool IsDisposed;

            public void Dispose()
            {
                IsDisposed = true;
            }
        }

        /// <summary>
        /// The collection reports three indexes and makes a new Item for each index that the base
        /// class asks it to create.
        /// </summary>
        private sealed class Items : DisposableVirtualizedCollection<Item>
        {
            protected override Item CreateItem(int index)
            {
                return new Item();
            }

            protected override int GetCount()
            {
                return 3;
            }
        }

        [Fact]
        public void DisposingTheCollectionDisposesTheItemsItCreated()
        {
            Items items = new Items();
            // Only indexes 0 and 2 are read, so index 1 is never created.
            Item first = items[0];
            Item second = items[2];

            items.Dispose();

            Assert.True(first.IsDisposed);
            Assert.True(second.IsDisposed);
            // Disposing the collection also empties its cache, not just the items in it.
            Assert.Equal(0, items.CacheCount());
        }

        [Fact]
        public void EnumeratingThroughTheNonGenericInterfaceYieldsTheCachedItems()
        {
            Items items = new Items();
            Item first = items[0];
            Item third = items[2];

            ArrayList enumerated = new ArrayList();
            // The cast to IEnumerable makes foreach use the non-generic GetEnumerator.
            foreach (object item in (IEnumerable)items)
            {
                enumerated.Add(item);
            }
            // Enumeration yields only the two items that were created, in index order. It does not
            // create index 1.
            Assert.Equal(new object[] { first, third }, enumerated.ToArray());
        }
    }
}
