// Stands in for the native engine: the half of the brand kits page's data source that connects
// the page to the engine's brand kits (so the engine calls OnUpdateKits when they change),
// disconnects it, exports the document's selection into a kit, and applies a kit's swatch or font
// to the selection. The engine is not here: no kit exists, so connecting registers nothing, an
// export adds nothing and nothing is applied.

namespace Velmelia.Interop.Persona.Data
{
    public partial class BrandKitPageDataSource
    {
        public void Connect()
        {
        }

        public void Disconnect()
        {
        }

        public void ExportSelectionToBrandKit()
        {
        }

        /// <summary>
        /// The engine applies the swatch's colour to the selection.
        /// </summary>
        public void ApplySwatchPaletteItem(SwatchPaletteItem item)
        {
        }

        /// <summary>
        /// The engine applies the kit's font to the selection.
        /// </summary>
        private void SelectFont(object font)
        {
        }
    }
}
