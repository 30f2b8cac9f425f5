/*
 * Opaque 8-byte native layout whose single long field fills the whole declared size.
 */
namespace std.ais.__l2
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct _Guard_type
    {
        private long _Before_context;
    }

}
