using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Asks for the number of the page to go to, from 1 to the document's last page. Accepting
    /// gives it to the data source.
    /// </summary>
    public class GotoPageDialog : LabelledRowsDialog
    {
        private readonly GotoPageDataSource m_dataSource;
        private readonly TextBox m_page;

        public GotoPageDialog(GotoPageDataSource dataSource) : base(StringTable.GotoPage_TitleLabel)
        {
            m_dataSource = dataSource;
            m_page = AddNumberRow(StringTable.GotoPage_Page, dataSource.Page);
            AddButtons();
        }

        /// <summary>
        /// The page must be one of the document's: from 1 to MaxPage.
        /// </summary>
        protected override bool Validate()
        {
            return TryRead(m_page, 1, m_dataSource.MaxPage, out _);
        }

        protected override void OnAcceptButtonExecute(object param)
        {
            if (Validate())
            {
                TryRead(m_page, 1, m_dataSource.MaxPage, out int page);
                m_dataSource.Page = page;
            }
            base.OnAcceptButtonExecute(param);
        }
    }
}
