using System.Windows;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// The model of the print dialog: what is printed, a document or a whole book, and the dialog
    /// it belongs to.
    /// </summary>
    public class PrintDocumentDialogModel
    {
        private readonly Document m_document;
        private readonly BookEntry m_book;
        private readonly Window m_owner;

        public PrintDocumentDialogModel(Document document, Window owner)
        {
            m_document = document;
            m_owner = owner;
        }

        public PrintDocumentDialogModel(BookEntry book, Window owner)
        {
            m_book = book;
            m_owner = owner;
        }
    }
}
