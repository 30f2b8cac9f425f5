/*
 * Opaque 8-byte native value type; CopyFrom and Release hand their pointers straight to Module1
 * routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBlock2
    {
        private long m_data;

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void CopyFrom(Kernel.NativeBlock2* target, Kernel.NativeBlock2* source) { if (target != null) { Module1.dwya(target, source); } }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Release(Kernel.NativeBlock2* item) { Module1.dwyf(item); }
    }
}
