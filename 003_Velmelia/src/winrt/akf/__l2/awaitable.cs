/*
 * Opaque 40-byte native layout; the long field covers just 8 of the 40 reserved bytes.
 */
namespace winrt.akf.__l2
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct awaitable
    {
        private long _H;
    }
}
