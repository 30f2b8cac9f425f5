namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Holds a document.
    /// </summary>
    public class DocumentReference : DocumentHostBase2
    {
        /// <summary>
        /// The document is held privately and exposed read-only through the property below.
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
