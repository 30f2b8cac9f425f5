// Stands in for the native engine: the engine's controller that reflects a popup's items to the
// interop layer. The engine is not here: the controller holds nothing to release.
using System;

namespace Velmelia.Interop.Persona
{
    internal class ReflectionController : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
