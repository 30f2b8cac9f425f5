/*
 * Opaque 16-byte native layout; the long field spans only the first 8 bytes, and Size reserves the
 * rest.
 */
namespace winrt.akd.__l2
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct awaitable
    {
        private long _H;
    }

}
