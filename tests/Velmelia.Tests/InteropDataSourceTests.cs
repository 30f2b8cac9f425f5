using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Velmelia.Interop.Persona.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class InteropDataSourceTests
    {
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// An object of type T as its fields give it, without running its constructor (which asks the
        /// application for services the tests don't have).
        /// </summary>
        private static T Uninitialised<T>(params (string Field, object Value)[] fields)
        {
            T target = (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
            foreach ((string field, object value) in fields)
            {
                typeof(T).GetField(field, Instance).SetValue(target, value);
            }
            return target;
        }

        [Fact]
        public void FillerLanguageResolvesToTheListsOwnEntryOrElseTheFirst()
        {
            FillerPreferencesDataSource dataSource = Uninitialised<FillerPreferencesDataSource>();
            MethodInfo resolve = typeof(FillerPreferencesDataSource).GetMethod("ResolveSelectedLanguage", Instance);
            LanguageViewModel english = new LanguageViewModel("en-GB", "English");
            LanguageViewModel german = new LanguageViewModel("de-DE", "German");
            ObservableCollection<LanguageViewModel> languages = new ObservableCollection<LanguageViewModel> { english, german };

            // The same language by code (in another case) is the list's entry.
            Assert.Same(german, resolve.Invoke(dataSource, new object[] { languages, new LanguageViewModel("DE-de", "Deutsch") }));
            // A language the list lacks, or none, falls back to the first.
            Assert.Same(english, resolve.Invoke(dataSource, new object[] { languages, new LanguageViewModel("fr-FR", "French") }));
            Assert.Same(english, resolve.Invoke(dataSource, new object[] { languages, null }));
            // An empty list has nothing to choose.
            Assert.Null(resolve.Invoke(dataSource, new object[] { new ObservableCollection<LanguageViewModel>(), english }));
        }

        [Fact]
        public void CrossReferenceRowsStaySelectedUntilTheLastIsRemoved()
        {
            CrossReferencePageDataSource dataSource = Uninitialised<CrossReferencePageDataSource>(("m_selectedItems", new List<CrossReferenceItem>()));
            CrossReferenceItem first = new CrossReferenceItem();
            CrossReferenceItem second = new CrossReferenceItem();

            dataSource.OnSelectionChanged(new ArrayList { first, second }, new ArrayList());
            Assert.True(dataSource.HasSelectedItems);

            // The same row added twice counts once, so one removal takes it out.
            dataSource.OnSelectionChanged(new ArrayList { first }, new ArrayList { second });
            Assert.True(dataSource.HasSelectedItems);
            dataSource.OnSelectionChanged(new ArrayList(), new ArrayList { first });
            Assert.False(dataSource.HasSelectedItems);
        }

        [Fact]
        public void LogRowShowsTheFirstLineAndTheWholeMessageAsItsTooltip()
        {
            LogConsoleRow multiLine = Uninitialised<LogConsoleRow>(("m_fullMessage", "Export failed\r\nDisk full"));
            Assert.Equal("Export failed", multiLine.Message);
            Assert.Equal("Export failed\r\nDisk full", multiLine.MessageTooltip);

            // A one-line message needs no tooltip.
            LogConsoleRow oneLine = Uninitialised<LogConsoleRow>(("m_fullMessage", "Saved"));
            Assert.Equal("Saved", oneLine.Message);
            Assert.Null(oneLine.MessageTooltip);
        }

        private sealed class Item : IDisposable
        {
            public bool IsDisposed;

            public void Dispose()
            {
                IsDisposed = true;
            }
        }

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
            Item first = items[0];
            Item second = items[2];

            items.Dispose();

            Assert.True(first.IsDisposed);
            Assert.True(second.IsDisposed);
            Assert.Equal(0, items.CacheCount());
        }
    }
}
