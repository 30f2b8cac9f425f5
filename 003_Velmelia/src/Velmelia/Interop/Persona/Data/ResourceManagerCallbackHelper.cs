/*
 * Internal opaque 16-byte native class layout; Size, not the lone long field, fixes the struct's
 * length.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.UserInterface;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    [NativeCppClassAttribute]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    unsafe struct ResourceManagerCallbackHelper
    {
        private long _nativeData;
    }
}
