// Stands in for the native engine: managed wrappers that carry an engine object from one caller to
// the next (a font, a node, the pages to print, the application's terminator). The engine is not
// here: a wrapper keeps what it is given and does nothing with it.
namespace Velmelia.Interop.Persona
{
    public unsafe class FontWrapper
    {
        private readonly void* m_font;

        internal FontWrapper(void* font)
        {
            m_font = font;
        }
    }

    public class NodeWrapper
    {
    }

    public class PrintPagesWrapper
    {
    }

    public class ApplicationTerminatorWrapper
    {
    }
}

namespace Velmelia.Interop.Persona.UserInterface
{
    public class CropMarksWrapper
    {
    }

    public class PlacementWrapper
    {
    }

    public class PdfDocumentWrapper
    {
    }
}

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A plug-in that the engine found; the stand-in finds none, so one made here has no name and
    /// the default status.
    /// </summary>
    public class PhotoshopPluginWrapper
    {
        public string Name
        {
            get { return string.Empty; }
        }

        public PhotoshopPluginStatus Status
        {
            get { return default(PhotoshopPluginStatus); }
        }
    }

    /// <summary>
    /// A raster filter plug-in that the engine loaded; the stand-in loads none, so one made here
    /// has no name.
    /// </summary>
    public class RasterFilterPluginWrapper
    {
        public string Name
        {
            get { return string.Empty; }
        }
    }
}
