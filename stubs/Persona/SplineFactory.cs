// Stands in for the native engine: the default spline sets that the engine provides for the range
// mask curves. The engine is not here, so it provides none.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    internal static class SplineFactory
    {
        internal static List<SplineSet> GetDefaultSplines()
        {
            return new List<SplineSet>();
        }
    }
}
