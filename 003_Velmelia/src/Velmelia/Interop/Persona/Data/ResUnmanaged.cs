/*
 * Opaque 8-byte native class; here Size equals the single long field exactly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    unsafe struct ResUnmanaged
    {
        private long _nativeData;
    }
}
