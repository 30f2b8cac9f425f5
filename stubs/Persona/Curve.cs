// Stands in for the native engine: a curve (such as a brush's pressure curve) as the engine holds
// it. The engine is not here: the stand-in holds no nodes.

namespace Velmelia.Interop.Persona.Data
{
    public class Curve
    {
    }
}
