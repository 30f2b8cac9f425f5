using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Asks from which page and how many pages are deleted, starting from those the data source
    /// gives (the current spread's). Accepting gives them to the data source.
    /// </summary>
    public class DeletePagesDialog : LabelledRowsDialog
    {
        private readonly DeletePagesDataSource m_dataSource;
        private readonly TextBox m_fromPage;
        private readonly TextBox m_pageCount;

        public DeletePagesDialog(DeletePagesDataSource dataSource) : base(StringTable.DeletePages_TitleLabel)
        {
            m_dataSource = dataSource;
            m_fromPage = AddNumberRow(StringTable.DeletePages_FromPage, dataSource.FromPage);
            m_pageCount = AddNumberRow(StringTable.DeletePages_PageCount, dataSource.PageCount);
            AddButtons();
        }

        protected override bool Validate()
        {
            return TryRead(m_fromPage, 1, int.MaxValue, out _) && TryRead(m_pageCount, 1, int.MaxValue, out _);
        }

        protected override void OnAcceptButtonExecute(object param)
        {
            if (Validate())
            {
                TryRead(m_fromPage, 1, int.MaxValue, out int fromPage);
                TryRead(m_pageCount, 1, int.MaxValue, out int pageCount);
                m_dataSource.FromPage = fromPage;
                m_dataSource.PageCount = pageCount;
            }
            base.OnAcceptButtonExecute(param);
        }
    }
}
