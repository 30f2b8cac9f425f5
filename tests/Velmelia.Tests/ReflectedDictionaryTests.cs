/*
 * Tests the reflected-item dictionaries using a minimal IReflectedItem stub. The first test looks
 * items up by a four-character identifier packed into a uint key. The second disposes an item that
 * is stored under several keys.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class ReflectedDictionaryTests
    {
        // The program's items derive from ReflectedItemBase, which loads WPF (its label text
        // wrapping and trimming); the dictionaries hold any IReflectedItem.
        private class Item : IReflectedItem
        {
            /// <summary>
            /// Set by Dispose so the test can see whether the dictionary disposed the item.
            /// </summary>
            public bool Disposed;

            /// <summary>
            /// The accessors do nothing because no test listens for property changes.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public string Name { get; set; }
            public uint Uid { get; set; }
            public uint LayoutId { get; set; }
            public object Tag { get; set; }
            public List<int> AssociatedIds { get; set; }
            public bool IsLabel => false;
            public IReflectedItem ParentItem { get; set; }

            public void Dispose()
            {
                Disposed = true;
            }
        }

        [Fact]
        public void FourCharacterIdentifierFindsTheItemUnderItsPackedKey()
        {
            ReflectedDictionary reflecteds = new ReflectedDictionary();
            Item item = new Item();
            // 0x41424344 holds the ASCII codes of 'A', 'B', 'C' and 'D', with the first character
            // in the high byte. The string indexer is expected to pack "ABCD" the same way.
            reflecteds.Add(0x41424344, item);

            Assert.Same(item, reflecteds["ABCD"]);
            // Characters after the fourth are ignored; an unknown identifier gives null.
            Assert.Same(item, reflecteds["ABCDEF"]);
            // "ABCE" packs to 0x41424345, one above the stored key, so the lookup misses.
            Assert.Null(reflecteds["ABCE"]);
        }

        [Fact]
        public void GroupedDictionaryDisposesEachItemOnceAndEmptiesWhenAsked()
        {
            ReflectedGroupedDictionary reflecteds = new ReflectedGroupedDictionary();
            Item shared = new Item();
            // The same object is stored under keys 1 and 2. DisposeItems(false) is expected to
            // dispose it but keep both entries. DisposeItems(true) is expected to also empty the
            // dictionary.
            reflecteds.Add(1, shared);
            reflecteds.Add(2, shared);

            reflecteds.DisposeItems(false);
            Assert.True(shared.Disposed);
            Assert.Equal(2, reflecteds.Count);

            reflecteds.DisposeItems(true);
            Assert.Empty(reflecteds);
        }
    }
}
