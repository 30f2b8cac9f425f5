/*
 * Internal opaque 32-byte block for a native class; one long names eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    [NativeCppClassAttribute]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    struct NativePageDragDropInfo
    {
        private long _nativeData;
    }
}
