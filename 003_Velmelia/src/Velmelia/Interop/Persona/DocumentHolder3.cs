/*
 * Holds a Document in a private field and exposes it read-only through Document.
 */
namespace Velmelia.Interop.Persona
{
    public class DocumentHolder3 : DocumentHolderBase
    {
        #region Private Members

        private Document m_document;

        #endregion


        #region Properties

        public Document Document => m_document;

        #endregion
    }
}
