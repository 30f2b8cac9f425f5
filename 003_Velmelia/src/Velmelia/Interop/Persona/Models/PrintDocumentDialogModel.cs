using System;
using System.Windows;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// The model of the print dialog: what is printed, a document or a whole book, and the dialog
    /// it belongs to. It carries the colour and the bleed and marks models, initialised with what
    /// is printed, and the print preview.
    /// </summary>
    public class PrintDocumentDialogModel : IDisposable
    {
        private readonly Document m_document;
        private readonly BookEntry m_book;
        private readonly Window m_owner;
        private readonly PrintColourDialogModel m_colour = new PrintColourDialogModel();
        private readonly PrintBleedAndMarksDialogModel m_bleedAndMarks = new PrintBleedAndMarksDialogModel();
        private readonly PrintPreviewControlHelper m_preview = new PrintPreviewControlHelper();

        public PrintDocumentDialogModel(Document document, Window owner)
        {
            m_document = document;
            m_owner = owner;
            m_colour.Initialise(document);
            m_bleedAndMarks.Initialise(document);
            m_preview.SetDocument(document);
        }

        public PrintDocumentDialogModel(BookEntry book, Window owner)
        {
            m_book = book;
            m_owner = owner;
            m_colour.Initialise(book);
            m_bleedAndMarks.Initialise(book);
            m_preview.SetBook(book);
        }

        public PrintColourDialogModel Colour
        {
            get { return m_colour; }
        }

        public PrintBleedAndMarksDialogModel BleedAndMarks
        {
            get { return m_bleedAndMarks; }
        }

        public PrintPreviewControlHelper Preview
        {
            get { return m_preview; }
        }

        /// <summary>
        /// Frees the preview's engine memory once the print is handed on or the dialog cancelled.
        /// </summary>
        public void Dispose()
        {
            m_preview.Dispose();
        }
    }
}
