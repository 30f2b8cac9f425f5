using System.Windows.Controls;

namespace Velmelia.Interop.Persona.Controls
{
    /// <summary>
    /// The control that shows the engine's cube view. The engine keeps it through a GC handle
    /// (Module1.GetCubeControl, SetCubeControl, FreeCubeControlHandle) and reaches it from there.
    /// </summary>
    public class CubeControl : Control
    {
    }
}
