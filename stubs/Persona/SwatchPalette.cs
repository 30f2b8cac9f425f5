// Stands in for the native engine: a palette of swatches as the engine holds it (the application's,
// the system's, a document's or a Pantone palette, perhaps from a brand kit) and the swatches in
// it. The engine is not here: it makes no palette, so none is listed; a palette keeps the swatches
// put in it.
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    public class SwatchPalette : ObservableCollection<SwatchPaletteItem>
    {
        public PaletteType Type { get; }

        /// <summary>
        /// True for a palette that comes from a brand kit.
        /// </summary>
        public bool IsFromBrandKit { get; }

        /// <summary>
        /// True when swatches may be added to the palette, or moved in it.
        /// </summary>
        public bool CanEdit { get; }
    }

    /// <summary>
    /// One swatch of a palette.
    /// </summary>
    public class SwatchPaletteItem
    {
    }
}
