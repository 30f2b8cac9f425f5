// Stands in for the native engine: the halves of the hyperlinks page's data source and of its
// entries that read the document's hyperlinks into the page, sort them by a column and select
// one in the document. The engine is not here: the document holds no hyperlink, so there is
// nothing to list, sort or select.
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    public partial class HyperlinkDataSource
    {
        /// <summary>
        /// The engine reads the document's hyperlinks into the page's list.
        /// </summary>
        void FillHyperlinks(ObservableCollection<HyperlinkEntry> hyperlinks)
        {
        }

        public void Sort(string column)
        {
        }
    }

    public partial class HyperlinkEntry
    {
        /// <summary>
        /// The engine selects the hyperlink's text in the document.
        /// </summary>
        private void Select()
        {
        }
    }
}
