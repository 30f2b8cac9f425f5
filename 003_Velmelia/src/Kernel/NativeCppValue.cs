/*
 * An 8-byte struct holding one long; CopyValue passes target and source to Module1.dlpe only when
 * target is non-null, and ReleaseValue passes its pointer to Module1.dlpf.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeCppValue
    {
        private long m_storage;

        [SpecialName]
        public static unsafe void CopyValue(NativeCppValue* target, NativeCppValue* source)
        {
            if (target != null)
                Module1.dlpe(target, source);
        }

        [SpecialName]
        public static unsafe void ReleaseValue(NativeCppValue* value)
        {
            Module1.dlpf(value);
        }
    }
}
