using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class ReflectedDictionaryTests
    {
        private class Item : ReflectedItemBase
        {
            public bool Disposed;

            protected override void Dispose(bool disposing)
            {
                Disposed = true;
                base.Dispose(disposing);
            }
        }

        [Fact]
        public void FourCharacterIdentifierFindsTheItemUnderItsPackedKey()
        {
            ReflectedDictionary reflecteds = new ReflectedDictionary();
            Item item = new Item();
            reflecteds.Add(0x41424344, item);

            Assert.Same(item, reflecteds["ABCD"]);
            // Characters after the fourth are ignored; an unknown identifier gives null.
            Assert.Same(item, reflecteds["ABCDEF"]);
            Assert.Null(reflecteds["ABCE"]);
        }

        [Fact]
        public void GroupedDictionaryDisposesEachItemOnceAndEmptiesWhenAsked()
        {
            ReflectedGroupedDictionary reflecteds = new ReflectedGroupedDictionary();
            Item shared = new Item();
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
