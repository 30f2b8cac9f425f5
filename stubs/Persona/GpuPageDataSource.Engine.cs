// Stands in for the native engine: the half of the graphics card page's data source that starts
// or stops reading the graphics card state from the engine. The engine is not here: there is no
// graphics card state to read.

using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class GpuPageDataSource
    {
        public void Update([MarshalAs(UnmanagedType.U1)] bool isVisible)
        {
        }
    }
}
