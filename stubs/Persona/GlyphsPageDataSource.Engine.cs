// Stands in for the native engine: the half of the glyphs page's data source that reads the
// glyphs of the current font from the engine and draws them. The engine is not here: there is no
// font to read, so there are no glyphs to draw.

namespace Velmelia.Interop.Persona.Data
{
    public partial class GlyphsPageDataSource
    {
        public void Update()
        {
        }
    }
}
