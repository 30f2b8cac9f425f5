using System.Globalization;
using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Asks which master to delete pages of, from the list the data source gives, and how many.
    /// Choosing a master gives it to the data source at once, so that its page count and the
    /// highest count allowed are those of that master. Accepting gives the count to the data source.
    /// </summary>
    public class DeleteMasterPagesDialog : LabelledRowsDialog
    {
        private readonly DeleteMasterPagesDataSource m_dataSource;
        private readonly ComboBox m_master;
        private readonly TextBox m_pageCount;

        public DeleteMasterPagesDialog(DeleteMasterPagesDataSource dataSource) : base(StringTable.DeleteMasterPages_TitleLabel)
        {
            m_dataSource = dataSource;
            m_master = AddListRow(StringTable.AddPages_MasterPage, dataSource.MasterPages, dataSource.MasterIndex);
            m_pageCount = AddNumberRow(StringTable.DeletePages_PageCount, dataSource.PageCount);
            m_master.SelectionChanged += Master_SelectionChanged;
            AddButtons();
        }

        private void Master_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_master.SelectedIndex >= 0)
            {
                m_dataSource.MasterIndex = m_master.SelectedIndex;
                m_pageCount.Text = m_dataSource.PageCount.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// A master must be chosen, and from 1 to MaxPageCount pages of it.
        /// </summary>
        protected override bool Validate()
        {
            return m_master.SelectedIndex >= 0 && TryRead(m_pageCount, 1, m_dataSource.MaxPageCount, out _);
        }

        protected override void OnAcceptButtonExecute(object param)
        {
            if (Validate())
            {
                m_dataSource.MasterIndex = m_master.SelectedIndex;
                TryRead(m_pageCount, 1, m_dataSource.MaxPageCount, out int pageCount);
                m_dataSource.PageCount = pageCount;
            }
            base.OnAcceptButtonExecute(param);
        }
    }
}
