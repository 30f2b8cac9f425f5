namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Read-only access to the document; nothing in this class assigns or replaces the reference.
    /// </summary>
    [System.Xml.Serialization.XmlType("Document")]
    public class DocumentEntry : BaseEntry
    {
        private Document m_document;

        /// <summary>
        /// Returns a reference to the document.
        /// </summary>
        public Document Document
        {
            get { return m_document; }
        }
    }
}
