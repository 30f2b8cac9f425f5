// Stands in for the native engine: the develop presets page reads the preset categories and the
// presets of the chosen category from the engine's develop preset manager, keeping the chosen
// category where it still exists, and has the manager add, rename or delete a category, add,
// edit, delete or move a preset, and apply a preset to the develop parameters of the current
// document or reset them. It also asks the engine which develop parameters differ from their
// defaults, and lists the parameters a preset can hold as rows to tick. The engine is not here:
// the manager holds no category and no preset, so the lists keep what they hold, there is no
// document whose parameters differ or can be set, no parameter is listed, and no command reaches
// a preset.
using System.Collections.ObjectModel;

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

    public partial class DevelopPresetsPageDataSource
    {
        public void ApplyPreset(DevelopPreset preset)
        {
        }

        public void ResetDevelopParams()
        {
        }

        public void AddCategory(string name)
        {
        }

        public void RenameCategory(DevelopPresetCategory category, string name)
        {
        }

        public void DeleteCategory(DevelopPresetCategory category)
        {
        }

        public ulong GetNonDefaultParameterMask()
        {
            return 0;
        }

        public ObservableCollection<DevelopPresetParameter> CreateParameterRows(ulong checkedParameterMask)
        {
            return new ObservableCollection<DevelopPresetParameter>();
        }

        public void AddPreset(string name, ulong parameterMask)
        {
        }

        public void EditPreset(DevelopPreset preset, string name, ulong parameterMask)
        {
        }

        public void DeletePreset(DevelopPreset preset)
        {
        }

        public void MovePreset(DevelopPreset source, DevelopPreset target, bool afterTarget)
        {
        }
    }
}
