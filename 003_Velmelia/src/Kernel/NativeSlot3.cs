/*
 * An 8-byte native-layout value whose copy and destroy steps go through Module1 via raw pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal unsafe struct NativeSlot3
    {
        private long editor;

        [SpecialName]
        public static void CopyFrom(NativeSlot3* target, NativeSlot3* source)
        {
            // A null target makes the copy a no-op; the source pointer is not tested here.
            if (target != null)
            {
                Module1.CopyNativeSlot3(target, source);
            }
        }

        [SpecialName]
        public static void Destroy(NativeSlot3* target)
        {
            Module1.DestroyNativeSlot3(target);
        }
    }
}
