// Stands in for the native engine: the engine's collection of units that a reflected unit picker
// or popup offers. The engine is not here: the collection holds nothing to release.
using System;

namespace Velmelia.Interop.Persona
{
    internal class UnitCollection : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
