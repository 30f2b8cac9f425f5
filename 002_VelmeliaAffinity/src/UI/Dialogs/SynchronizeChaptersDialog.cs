using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Asks what the chapters of a book take over from the source chapter: swatches, text styles,
    /// table formats, and what becomes of their master pages. Accepting gives the choices to the
    /// data source.
    /// </summary>
    public class SynchronizeChaptersDialog : LabelledRowsDialog
    {
        private readonly SynchronizeChaptersDataSource m_dataSource;
        private readonly CheckBox m_swatches;
        private readonly CheckBox m_textStyles;
        private readonly CheckBox m_tableStyles;
        private readonly ComboBox m_masterPages;

        public SynchronizeChaptersDialog(SynchronizeChaptersDataSource dataSource) : base(StringTable.SynchronizeChaptersTitle)
        {
            m_dataSource = dataSource;
            m_swatches = AddCheckRow(StringTable.SynchronizeChapters_Swatches, dataSource.Swatches);
            m_textStyles = AddCheckRow(StringTable.SynchronizeChapters_TextStyles, dataSource.TextStyles);
            m_tableStyles = AddCheckRow(StringTable.SynchronizeChapters_TableFormats, dataSource.TableStyles);
            // In the order of MasterMigrationStrategy: off, copy the unmatched, migrate by identity.
            string[] strategies = { StringTable.SynchronizeChapters_MasterPages_Off, StringTable.SynchronizeChapters_MasterPages_Copy, StringTable.SynchronizeChapters_MasterPages_Reapply };
            m_masterPages = AddListRow(StringTable.SynchronizeChapters_MasterPages, strategies, (int)dataSource.MasterPages);
            AddButtons();
        }

        protected override void OnAcceptButtonExecute(object param)
        {
            m_dataSource.Swatches = m_swatches.IsChecked == true;
            m_dataSource.TextStyles = m_textStyles.IsChecked == true;
            m_dataSource.TableStyles = m_tableStyles.IsChecked == true;
            if (m_masterPages.SelectedIndex >= 0)
            {
                m_dataSource.MasterPages = (MasterMigrationStrategy)m_masterPages.SelectedIndex;
            }
            base.OnAcceptButtonExecute(param);
        }
    }
}
