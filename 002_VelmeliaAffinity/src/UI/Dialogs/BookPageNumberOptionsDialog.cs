using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Asks how a chapter of a book numbers its pages: on from the previous chapter (not offered
    /// for the first chapter) or from a page number. Accepting gives them to the data source.
    /// </summary>
    public class BookPageNumberOptionsDialog : LabelledRowsDialog
    {
        private readonly BooksPageOptionsDataSource m_dataSource;
        private readonly CheckBox m_continue;
        private readonly TextBox m_startPageNumber;

        public BookPageNumberOptionsDialog(BooksPageOptionsDataSource dataSource) : base(StringTable.PageNumberOptions)
        {
            m_dataSource = dataSource;
            m_continue = AddCheckRow(StringTable.SectionManager_ContinueNumbering, dataSource.ContinueFromPreviousChapter);
            m_continue.IsEnabled = dataSource.NotFirstChapter;
            m_startPageNumber = AddNumberRow(StringTable.StartNumberingFromPage, dataSource.StartPageNumber);
            AddButtons();
        }

        protected override bool Validate()
        {
            return TryRead(m_startPageNumber, 1, int.MaxValue, out _);
        }

        protected override void OnAcceptButtonExecute(object param)
        {
            if (Validate())
            {
                m_dataSource.ContinueFromPreviousChapter = m_continue.IsChecked == true;
                TryRead(m_startPageNumber, 1, int.MaxValue, out int startPageNumber);
                m_dataSource.StartPageNumber = startPageNumber;
            }
            base.OnAcceptButtonExecute(param);
        }
    }
}
