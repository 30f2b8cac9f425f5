// Stands in for the native engine: the trampolines of the LUT adjustment's preset group into the
// engine's preset library, which stores the categories and their presets, shares linked ones with
// the other apps and makes the previews. The library is not here: what the group is told to change
// is changed in the group's own lists, and there is nothing to read back from a library.
namespace Velmelia.Interop.Persona.Data
{
    public partial class LUT3DAdjustmentPresetGroup
    {
        public void RenameCategory(LUT3DAdjustmentPresetCategory category, string name)
        {
            if (category != null)
                category.Name = name;
        }

        /// <summary>
        /// The engine also deletes the category from the other apps when asked; the stand-in has
        /// no other apps to reach.
        /// </summary>
        public void DeleteCategory(LUT3DAdjustmentPresetCategory category, bool deleteFromOtherApps)
        {
            if (category == null)
                return;
            Categories.Remove(category);
            if (SelectedCategory == category)
            {
                SelectedCategory = null;
                Presets.Clear();
            }
        }

        /// <summary>
        /// The engine makes the copy, with its name and id, in its library; the stand-in has no
        /// library to copy into.
        /// </summary>
        public void DuplicateCategory(LUT3DAdjustmentPresetCategory category)
        {
        }

        /// <summary>
        /// The engine reads the categories and presets again from its library and renders their
        /// previews; the stand-in has no library, so the lists stay as they are.
        /// </summary>
        public void UpdatePreviewsAndCategories()
        {
        }
    }
}
