/*
 * Opaque 48-byte block laid out like a native C++ class; the Size attribute, not the single long
 * field, sets its length.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    [NativeCppClassAttribute]
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    public unsafe struct ImportTableFormatsDataSourceUnmanaged
    {
        private long _nativeData;
    }
}
