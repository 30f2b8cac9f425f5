// Stands in for the native engine: hands the palette chosen in the font colour palette editor to
// the engine's editor, which previews it on the selected text. The engine is not here: nothing is
// previewed.

namespace Velmelia.Interop.Persona.Data
{
    public partial class FontColourPaletteEditorDataSource
    {
        private void OnColourPaletteChanged(bool user)
        {
        }
    }
}
