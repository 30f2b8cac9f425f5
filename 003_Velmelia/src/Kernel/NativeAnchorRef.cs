/*
 * Opaque 8-byte native value type whose copy and release are both done by Module1 routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAnchorRef
    {
        private long m_data;

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void CopyFrom(Kernel.NativeAnchorRef* target, Kernel.NativeAnchorRef* source) { if (target != null) { Module1.dwyn(target, source); } }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Release(Kernel.NativeAnchorRef* item) { Module1.dwyo(item); }
    }
}
