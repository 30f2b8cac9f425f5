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
        /// The category the category commands act on, or null when none is selected.
        /// </summary>
        public LUT3DAdjustmentPresetCategory SelectedCategory { get; set; }

        public ObservableCollection<string> Presets
        {
            get { return m_presets; }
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
