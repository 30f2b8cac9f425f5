// Stands in for the native engine: the develop preset selection reads the preset categories and
// the presets of the chosen category from the engine's develop preset manager, keeping the chosen
// category where it still exists. The engine is not here: the manager holds no category and no
// preset, so the lists keep what they hold.

namespace Velmelia.Interop.Persona.Data
{
    public partial class DevelopPresetSelectionDataSource
    {
        private void RefreshCategories(uint selectedCategoryUID)
        {
        }

        private void RefreshPresets()
        {
        }
    }
}
