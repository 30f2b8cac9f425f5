namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A view that belongs to a document.
    /// </summary>
    public class DocumentView : DocumentViewBase
    {
        /// <summary>
        /// Only read through Document; nothing in this class assigns it, so it stays null unless
        /// set elsewhere.
        /// </summary>
        Document m_document;

        /// <summary>
        /// The document for this view.
        /// </summary>
        public Document Document => m_document;
    }
}
