using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class StudioPageListsTests
    {
        /// <summary>
        /// The interop hub, with the engine's hyperlink and palette notifications raised by the test.
        /// </summary>
        private class Hub : InteropService
        {
            public void RaiseHyperlinkChanged()
            {
                raise_HyperlinkChangedNotification(this, new HyperlinkChangedNotificationEventArgs());
            }

            public void RaiseDocumentPalette()
            {
                raise_DocumentPaletteNotification(this, new DocumentPaletteNotificationEventArgs());
            }
        }

        private static ServiceManager Services(InteropService hub)
        {
            ServiceManager services = new ServiceManager();
            services.AddService<InteropService>(hub);
            return services;
        }

        [Fact]
        public void HyperlinksPageListsWhatTheEngineReadsWhileVisible()
        {
            Hub hub = new Hub();
            HyperlinkDataSource dataSource = new HyperlinkDataSource(Services(hub));
            dataSource.IsVisible = true;

            // The document holds no hyperlink, so a read leaves the list empty.
            dataSource.Hyperlinks.Add(new HyperlinkEntry());
            hub.RaiseHyperlinkChanged();
            Assert.Empty(dataSource.Hyperlinks);

            dataSource.IsVisible = false;
            dataSource.Hyperlinks.Add(new HyperlinkEntry());
            hub.RaiseHyperlinkChanged();
            Assert.Single(dataSource.Hyperlinks);
        }

        [Fact]
        public void SwatchesViewListsThePalettesSwatchesAsTheEngineReadsThem()
        {
            Hub hub = new Hub();
            SwatchPaletteDataSource dataSource = new SwatchPaletteDataSource(Services(hub));

            // No palette is shown, so a read after the palettes change leaves the list empty.
            dataSource.Palette.Add(new SwatchPaletteItem());
            hub.RaiseDocumentPalette();
            Assert.Empty(dataSource.Palette);
        }
    }
}
