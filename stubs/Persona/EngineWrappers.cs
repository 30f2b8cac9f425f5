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
