/*
 * Opaque 8-byte native layout; the one long field spans exactly the declared Size.
 */
namespace std.air.__l2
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
