// Stands in for the native engine: the half of the PDF preview helper that opens the PDF named by
// PathName with the given load options and releases it again. The engine is not here: nothing is
// opened, so no preview document is ever held.

namespace Velmelia.Interop.Persona.UserInterface
{
    public partial class PdfPreviewControlHelper
    {
        /// <summary>
        /// The engine would open PathName with LoadDocumentOptions; without it nothing loads.
        /// </summary>
        protected void Init()
        {
            SetHasLoaded(false);
        }

        /// <summary>
        /// Drops the preview document and the error handler.
        /// </summary>
        protected unsafe void m_DestructorCalled()
        {
            m_pPdf = null;
            m_pErrorHandler = null;
            SetHasLoaded(false);
        }
    }
}
