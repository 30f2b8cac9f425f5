// Stands in for the native engine: the engine's binding of a measure tool's drawing scale. The
// engine is not here: the binding holds nothing to release.
using System;

namespace Velmelia.Interop.Persona
{
    internal class ScaleBinding : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
