/*
 * An eight-byte native-layout struct whose static helpers pass raw record pointers to Module1
 * routines. Link skips the call when target is null, while Release forwards its pointer unchecked.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct NativeRecord4
    {
        private long m_data;

        [SpecialName]
        public unsafe static void Link(NativeRecord4* target, NativeRecord4* other)
        {
            if (target != null)
            {
                Module1.dwfy(target, other);
            }
        }

        [SpecialName]
        public unsafe static void Release(NativeRecord4* record)
        {
            Module1.dtjy((NativeNode2*)record);
        }
    }
}
