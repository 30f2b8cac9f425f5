namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Holds a document.
    /// </summary>
    public class DocumentSnapshot : DocumentHostCore
    {
        /// <summary>
        /// The document is held privately and exposed read-only.
        /// </summary>
        private Document m_document;

        /// <summary>
        /// Gets the document.
        /// </summary>
        public Document Document
        {
            get
            {
                // This may be null if no document has been assigned.
                return m_document;
            }
        }
    }
}
