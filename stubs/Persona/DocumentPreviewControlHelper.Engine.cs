// Stands in for the native engine: the half of the print preview helper that has the engine
// render the page of the document into a bitmap. The engine is not here: a stand-in document has
// no page to render, so there is no bitmap.
namespace Velmelia.Interop.Persona.UserInterface
{
    public partial class DocumentPreviewControlHelper
    {
        /// <summary>
        /// The engine renders PageIndex of Document into a bitmap of the rectangle's size, unless
        /// CancelDrawSpread stops it; there is no page to render here.
        /// </summary>
        public RasterBitmap Render(System.Windows.Rect rect)
        {
            return null;
        }
    }
}
