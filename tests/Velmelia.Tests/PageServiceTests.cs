using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class PageServiceTests
    {
        [Theory]
        [InlineData("AdjustmentPage", PageIds.AdjustmentsPage)]
        [InlineData("StylePage", PageIds.StylesPage)]
        [InlineData("ExifPage", PageIds.MetadataPage)]
        [InlineData("AnchorsPage", PageIds.AnchorPage)]
        [InlineData("ConstraintsPage", PageIds.TransformConstraintsPage)]
        [InlineData("TableFormatPage", PageIds.TableFormatsPage)]
        [InlineData("ToneMapPage", PageIds.ToningBasicPage)]
        [InlineData("ToneMapOverlaysPage", PageIds.ToningOverlaysPage)]
        [InlineData("ToneMapPresetsPage", PageIds.ToningPresetsPage)]
        [InlineData("PlaceToolSourcesPage", PageIds.PlaceImageSourcesPage)]
        [InlineData("CrossReferencePage", PageIds.CrossReferencesPage)]
        [InlineData("AstroStackFilesPage", PageIds.AstroStackFilesPage)]
        [InlineData("PinningPage", PageIds.PinningPage)]
        public void APageClassNameGivesTheIdItsPagesAreMadeWith(string pageClass, uint id)
        {
            Assert.Equal(id, new PageService().GetUIDFromPageType(pageClass));
        }

        [Fact]
        public void ANameOfNoPageGivesNoId()
        {
            Assert.Equal(0u, new PageService().GetUIDFromPageType("NoSuchPage"));
            Assert.Equal(0u, new PageService().GetUIDFromPageType(null));
        }
    }
}
