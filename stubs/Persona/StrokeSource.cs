// Stands in for the native engine: the bitmap that the engine renders of a stroke's preview. The
// engine draws it; nothing is held here.
namespace Velmelia.Interop.Persona
{
    public class StrokeSource
    {
    }
}
