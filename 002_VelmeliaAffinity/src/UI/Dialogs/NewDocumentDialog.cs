using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The settings of a new document over its data source, which Initialise has opened: preset,
    /// size, units, resolution, orientation, margins and transparency. Accepting gives them to the
    /// data source (sizes in the units chosen), which the caller then commits.
    /// </summary>
    public class NewDocumentDialog : LabelledRowsDialog
    {
        private readonly INewDocumentDataSource m_dataSource;
        private readonly ComboBox m_preset;
        private readonly ComboBox m_units;
        private readonly TextBox m_width;
        private readonly TextBox m_height;
        private readonly TextBox m_resolution;
        private readonly CheckBox m_portrait;
        private readonly CheckBox m_includeMargins;
        private readonly TextBox[] m_margins;
        private readonly CheckBox m_transparent;

        public NewDocumentDialog(INewDocumentDataSource dataSource) : base(StringTable.NewDocumentDialog_TitleLabel)
        {
            m_dataSource = dataSource;
            List<DocumentPreset> presets = dataSource.DocumentPresets.Cast<DocumentPreset>().ToList();
            m_preset = AddListRow(StringTable.NewDocumentDialogPageSizeLabel, presets.Select(preset => preset.Label).ToList(), presets.IndexOf(dataSource.DocumentPreset));
            List<UnitWrapper> units = dataSource.UnitTypes.ToList();
            m_units = AddListRow(StringTable.NewDocumentDialogDocumentUnitsLabel, units.Select(unit => unit.Text).ToList(), units.FindIndex(unit => unit.UnitType == dataSource.DocumentUnits.UnitType));
            m_width = AddNumberRow(StringTable.NewDocumentDialogPageWidthLabel, dataSource.Width.Value);
            m_height = AddNumberRow(StringTable.NewDocumentDialogPageHeightLabel, dataSource.Height.Value);
            m_resolution = AddNumberRow(StringTable.NewDocumentDialogResolutionLabel, dataSource.Resolution.Value);
            m_portrait = AddCheckRow(StringTable.NewDocumentDialogPortraitLabel, dataSource.IsPortrait);
            // As the data source's orientation does, the tick swaps the typed sides that disagree with
            // it (or that are not numbers yet), so the sides given on accept carry it.
            m_portrait.Click += (sender, e) =>
            {
                if (!TryRead(m_width, out double width) || !TryRead(m_height, out double height) || (width <= height) != (m_portrait.IsChecked == true))
                {
                    (m_width.Text, m_height.Text) = (m_height.Text, m_width.Text);
                }
            };
            m_includeMargins = AddCheckRow(StringTable.NewDocumentDialogIncludeMarginsLabel, dataSource.IncludeMargins);
            m_margins = new[]
            {
                AddNumberRow(StringTable.NewDocumentDialogLeftMarginLabel, dataSource.LeftMargin.Value),
                AddNumberRow(StringTable.NewDocumentDialogRightMarginLabel, dataSource.RightMargin.Value),
                AddNumberRow(StringTable.NewDocumentDialogTopMarginLabel, dataSource.TopMargin.Value),
                AddNumberRow(StringTable.NewDocumentDialogBottomMarginLabel, dataSource.BottomMargin.Value),
            };
            m_transparent = AddCheckRow(StringTable.NewDocumentDialogTransparentLabel, dataSource.IsTransparent);
            AddButtons();
        }

        /// <summary>
        /// The units are chosen, the size and resolution are more than nothing, the margins no less.
        /// </summary>
        protected override bool Validate()
        {
            return m_units.SelectedIndex >= 0
                && TryRead(m_width, out double width) && width > 0
                && TryRead(m_height, out double height) && height > 0
                && TryRead(m_resolution, out double resolution) && resolution > 0
                && m_margins.All(margin => TryRead(margin, out _));
        }

        protected override void OnAcceptButtonExecute(object param)
        {
            if (Validate())
            {
                if (m_preset.SelectedIndex >= 0)
                {
                    m_dataSource.DocumentPreset = (DocumentPreset)m_dataSource.DocumentPresets[m_preset.SelectedIndex];
                }
                UnitWrapper units = m_dataSource.UnitTypes[m_units.SelectedIndex];
                m_dataSource.DocumentUnits = units;
                m_dataSource.Width = Read(m_width, units);
                m_dataSource.Height = Read(m_height, units);
                TryRead(m_resolution, out double resolution);
                m_dataSource.Resolution = new UnitValue(resolution, global::Kernel.UnitValue.UnitType.DPI);
                m_dataSource.IncludeMargins = m_includeMargins.IsChecked == true;
                m_dataSource.LeftMargin = Read(m_margins[0], units);
                m_dataSource.RightMargin = Read(m_margins[1], units);
                m_dataSource.TopMargin = Read(m_margins[2], units);
                m_dataSource.BottomMargin = Read(m_margins[3], units);
                m_dataSource.IsTransparent = m_transparent.IsChecked == true;
            }
            base.OnAcceptButtonExecute(param);
        }

        private static UnitValue Read(TextBox box, UnitWrapper units)
        {
            TryRead(box, out double value);
            return new UnitValue(value, units.UnitType);
        }
    }
}
