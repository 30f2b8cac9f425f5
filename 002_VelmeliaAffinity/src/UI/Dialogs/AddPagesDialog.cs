using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Asks how many pages to add, by which page (its number; after it, or before it when ticked)
    /// and, when the document lists masters, on which master. Accepting gives the values to the
    /// data source; the caller commits them.
    /// </summary>
    public class AddPagesDialog : LabelledRowsDialog
    {
        private readonly AddPagesDataSource m_dataSource;
        private readonly TextBox m_pageCount;
        private readonly TextBox m_insertIndex;
        private readonly CheckBox m_before;
        private readonly ComboBox m_master;

        public AddPagesDialog(AddPagesDataSource dataSource) : base(StringTable.AddPages_TitleLabel)
        {
            m_dataSource = dataSource;
            m_pageCount = AddNumberRow(StringTable.AddPages_PageCount, dataSource.PageCount);
            m_insertIndex = AddNumberRow(StringTable.AddPages_Page, dataSource.InsertIndex);
            m_before = AddCheckRow(StringTable.AddPages_Before, dataSource.Before);
            if (dataSource.MasterPages != null && dataSource.MasterPages.Count > 0)
            {
                m_master = AddListRow(StringTable.AddPages_MasterPage, dataSource.MasterPages, dataSource.MasterIndex);
            }
            AddButtons();
        }

        /// <summary>
        /// The highest count the data source allows; it gives none (zero) when it sets no bound.
        /// </summary>
        private int MaxPageCount => m_dataSource.MaxPageCount > 0 ? m_dataSource.MaxPageCount : int.MaxValue;

        /// <summary>
        /// At least one page and no more than the data source allows, by a page number of zero
        /// (no page yet) or more, and a master chosen when masters are listed.
        /// </summary>
        protected override bool Validate()
        {
            return TryRead(m_pageCount, 1, MaxPageCount, out _)
                && TryRead(m_insertIndex, 0, int.MaxValue, out _)
                && (m_master == null || m_master.SelectedIndex >= 0);
        }

        protected override void OnAcceptButtonExecute(object param)
        {
            if (Validate())
            {
                TryRead(m_pageCount, 1, MaxPageCount, out int pageCount);
                TryRead(m_insertIndex, 0, int.MaxValue, out int insertIndex);
                m_dataSource.PageCount = pageCount;
                m_dataSource.InsertIndex = insertIndex;
                m_dataSource.Before = m_before.IsChecked == true;
                if (m_master != null)
                {
                    m_dataSource.MasterIndex = m_master.SelectedIndex;
                }
            }
            base.OnAcceptButtonExecute(param);
        }
    }
}
