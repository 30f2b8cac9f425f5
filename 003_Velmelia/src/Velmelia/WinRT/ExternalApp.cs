/*
 * Opaque 16-byte native layout; its one long field covers only the first 8 bytes, and the explicit
 * Size reserves the rest.
 */
namespace Velmelia.WinRT
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct ExternalApp
    {
        private long _hasHandle;
    }
}
