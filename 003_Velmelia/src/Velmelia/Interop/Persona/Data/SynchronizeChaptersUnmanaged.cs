/*
 * Public opaque 24-byte native class layout, sized by the attribute beyond its one long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    [NativeCppClassAttribute]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public unsafe struct SynchronizeChaptersUnmanaged
    {
        private long _nativeData;
    }
}
