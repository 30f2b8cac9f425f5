// Stands in for the native engine (Persona): the engine's layout guide, by which reflected items of
// a page line up with one another. The engine is not rebuilt here; the stand-in holds nothing to
// release.

namespace Velmelia.Interop.Persona
{
    public class ReflectedLayoutGuideInterop : System.IDisposable
    {
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
