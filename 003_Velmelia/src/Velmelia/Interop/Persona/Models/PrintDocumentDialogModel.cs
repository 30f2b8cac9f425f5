using System.Windows;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// The model of the print dialog: what is printed, a document or a whole book, and its colour
    /// model, which the dialog shows.
    /// </summary>
    public class PrintDocumentDialogModel
    {
        private readonly Document m_document;
        private readonly BookEntry m_book;
        private readonly PrintColourDialogModel m_colour = new PrintColourDialogModel();

        public PrintDocumentDialogModel(Document document, Window owner)
        {
            m_document = document;
        }

        public PrintDocumentDialogModel(BookEntry book, Window owner)
        {
            m_book = book;
        }

        public PrintColourDialogModel Colour
        {
            get { return m_colour; }
        }
    }
}
