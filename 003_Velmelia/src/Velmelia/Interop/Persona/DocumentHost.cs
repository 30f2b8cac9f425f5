using System.Windows;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Only exposes its document read-only; no member shown here ever assigns m_document, so
    /// Document returns whatever the field holds.
    /// </summary>
    public class DocumentHost : DocumentHostBase
    {
        #region Public properties

        /// <summary>
        /// Gets the document
        /// </summary>
        /// <value>
        /// The document
        /// </value>
        public Document Document
        {
            get
            {
                return m_document;
            }
        }
        #endregion

        #region Private/protected data members

        /// <summary>
        /// The document
        /// </summary>
        private Document m_document;
        #endregion
    }
}
