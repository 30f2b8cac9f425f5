/*
 * Checks that PageService.GetUIDFromPageType maps page class names to their PageIds values, and
 * that an unknown name or null gives 0.
 */
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class PageServiceTests
    {
        [Theory]
        [InlineData("PinningPage", PageIds.PinningPage)]
        [InlineData("AnchorsPage", PageIds.AnchorPage)]
        [InlineData("AstroStackFilesPage", PageIds.AstroStackFilesPage)]
        public void APageClassNameGivesTheIdItsPagesAreMadeWith(string pageClass, uint id)
        {
            // The class name and the constant's name need not match: "AnchorsPage" gives
            // PageIds.AnchorPage.
            Assert.Equal(id, new PageService().GetUIDFromPageType(pageClass));
        }

        [Fact]
        public void ANameOfNoPageGivesNoId()
        {
            Assert.Equal(0u, new PageService().GetUIDFromPageType("NoSuchPage"));
            // A null name also gives 0 rather than throwing.
            Assert.Equal(0u, new PageService().GetUIDFromPageType(null));
        }
    }
}
