using System.Collections.ObjectModel;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The presets of the LUT adjustment, kept in categories that the user can create, rename,
    /// duplicate and delete. Presets holds the names of the presets of the selected category.
    /// </summary>
    public partial class LUT3DAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        private readonly int m_adjustmentIndex;
        private readonly ObservableCollection<LUT3DAdjustmentPresetCategory> m_categories = new ObservableCollection<LUT3DAdjustmentPresetCategory>();
        private readonly ObservableCollection<string> m_presets = new ObservableCollection<string>();
        private LUT3DAdjustmentPresetCategory m_selectedCategory;

        /// <summary>
        /// The place of the LUT adjustment in the adjustments list is given by the list that
        /// builds the group.
        /// </summary>
        public LUT3DAdjustmentPresetGroup(int adjustmentIndex)
        {
            m_adjustmentIndex = adjustmentIndex;
        }

        public override int AdjustmentIndex
        {
            get { return m_adjustmentIndex; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.LUT3D; }
        }

        public ObservableCollection<LUT3DAdjustmentPresetCategory> Categories
        {
            get { return m_categories; }
        }

        /// <summary>
        /// The category the category commands act on, or null when none is selected; Presets
        /// then holds its presets, as the library has them.
        /// </summary>
        public LUT3DAdjustmentPresetCategory SelectedCategory
        {
            get { return m_selectedCategory; }
            set
            {
                m_selectedCategory = value;
                m_presets.Clear();
                if (value != null)
                {
                    foreach (string preset in ReadLibraryPresets(value.UID))
                        m_presets.Add(preset);
                }
            }
        }

        public ObservableCollection<string> Presets
        {
            get { return m_presets; }
        }

        public void RenameCategory(LUT3DAdjustmentPresetCategory category, string name)
        {
            if (category == null)
                return;
            RenameLibraryCategory(category.UID, name);
            category.Name = name;
        }

        /// <summary>
        /// The category leaves the library (and the other apps' libraries when asked) and the
        /// list; a selected one is no longer selected.
        /// </summary>
        public void DeleteCategory(LUT3DAdjustmentPresetCategory category, bool deleteFromOtherApps)
        {
            if (category == null)
                return;
            DeleteLibraryCategory(category.UID, deleteFromOtherApps);
            m_categories.Remove(category);
            if (m_selectedCategory == category)
                SelectedCategory = null;
        }

        /// <summary>
        /// The library makes the copy; the categories are read again to show it.
        /// </summary>
        public void DuplicateCategory(LUT3DAdjustmentPresetCategory category)
        {
            if (category == null)
                return;
            DuplicateLibraryCategory(category.UID);
            UpdatePreviewsAndCategories();
        }

        /// <summary>
        /// The categories are read again from the library, by name or in the order they were
        /// added as the adjustment settings say, and their previews rendered; the selected
        /// category stays selected while the library still has it.
        /// </summary>
        public void UpdatePreviewsAndCategories()
        {
            bool sortByName = Application.Current.GetService<ISettingsService>().GetSettings<Settings.AdjustmentSettings>().SortCategories;
            uint? selectedUid = m_selectedCategory?.UID;
            m_categories.Clear();
            LUT3DAdjustmentPresetCategory selected = null;
            foreach (LUT3DAdjustmentPresetCategory category in ReadLibraryCategories(sortByName))
            {
                m_categories.Add(category);
                if (category.UID == selectedUid)
                    selected = category;
            }
            SelectedCategory = selected;
            UpdateLibraryPreviews();
        }

        /// <summary>
        /// A new category name is refused when a category already has it (compared ordinally and
        /// case-sensitively), and when it is empty.
        /// </summary>
        public bool ValidateCategoryName(ItemNameValidationArgs args)
        {
            if (string.IsNullOrEmpty(args.NewName))
                return false;

            foreach (LUT3DAdjustmentPresetCategory category in m_categories)
            {
                if (category.Name == args.NewName)
                    return false;
            }
            return true;
        }
    }
}
