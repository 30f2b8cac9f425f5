// Stands in for the native engine: the bitmap that the engine renders of a raster brush's head.
// The engine draws it; nothing is held here.
namespace Velmelia.Interop.Persona
{
    public class BrushSource
    {
    }
}
