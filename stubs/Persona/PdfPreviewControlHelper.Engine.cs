// Stands in for the native engine: the half of the PDF preview helper that opens the PDF named by
// PathName with the given load options, renders its page and releases it again. The engine is not
// here: nothing is opened, so no preview document is ever held and no page is rendered.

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
        /// The engine renders the page of the opened PDF into a bitmap of the rectangle's size;
        /// nothing is opened here, so there is no bitmap.
        /// </summary>
        public RasterBitmap Render(System.Windows.Rect rect)
        {
            return null;
        }

        /// <summary>
        /// The engine stops a render in progress; none runs here.
        /// </summary>
        public void CancelDrawSpread()
        {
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
