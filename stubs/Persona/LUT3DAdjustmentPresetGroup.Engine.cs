// Stands in for the native engine: the engine's preset library behind the LUT adjustment's preset
// group, which stores the categories and their presets, shares linked ones with the other apps
// and renders the previews. The library is not here: it holds no category and no preset, and what
// it is told to change reaches no library.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public partial class LUT3DAdjustmentPresetGroup
    {
        /// <summary>
        /// The library's categories, by name or in the order they were added.
        /// </summary>
        private List<LUT3DAdjustmentPresetCategory> ReadLibraryCategories(bool sortByName)
        {
            return new List<LUT3DAdjustmentPresetCategory>();
        }

        /// <summary>
        /// The names of the presets of the library's category.
        /// </summary>
        private List<string> ReadLibraryPresets(uint categoryUid)
        {
            return new List<string>();
        }

        private void RenameLibraryCategory(uint categoryUid, string name)
        {
        }

        private void DeleteLibraryCategory(uint categoryUid, bool deleteFromOtherApps)
        {
        }

        /// <summary>
        /// The engine makes the copy, with its name and id, in its library.
        /// </summary>
        private void DuplicateLibraryCategory(uint categoryUid)
        {
        }

        private void UpdateLibraryPreviews()
        {
        }
    }
}
