/*
 * Reserves the 24-byte layout of a native C++ object, naming only its leading eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct RequestReview
    {
        private long handle;
    }
}
