/*
 * Extends DocumentHolderBase by exposing a Document through a read-only property backed by a
 * private field.
 */
namespace Velmelia.Interop.Persona
{
    public class DocumentHolder : DocumentHolderBase
    {
        #region Fields

        private Document m_document;

        #endregion

        #region Properties

        public Document Document
        {
            get
            {
                return m_document;
            }
        }

        #endregion
    }
}
