/*
 * Opaque 8-byte native class layout; Size matches the single long field, so the struct is exactly
 * that one 64-bit value.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    [NativeCppClassAttribute]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    unsafe struct TextStyleDataSourceUnmanaged
    {
        private long _nativeData;
    }
}
