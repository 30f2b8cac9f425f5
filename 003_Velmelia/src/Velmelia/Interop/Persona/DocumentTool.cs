namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A tool that belongs to a document.
    /// </summary>
    public class DocumentTool : DocumentToolBase
    {
        /// <summary>
        /// Only read through Document; nothing in this class assigns it, so it stays null unless
        /// set elsewhere.
        /// </summary>
        Document m_document;

        /// <summary>
        /// The document for this tool.
        /// </summary>
        public Document Document => m_document;
    }
}
