/*
 * Internal opaque 40-byte native class block; only its first 8 bytes are named, as one long.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    [NativeCppClassAttribute]
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    unsafe struct SnappingManagerUnmanaged
    {
        private long _nativeData;
    }
}
