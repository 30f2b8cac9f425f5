/*
 * Opaque 16-byte native class layout; the private long covers the first 8 bytes and the attribute
 * reserves the remaining 8.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    [NativeCppClassAttribute]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    unsafe struct TextStylesUnmanaged
    {
        private long _nativeData;
    }
}
