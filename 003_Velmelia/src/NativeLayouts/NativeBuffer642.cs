/*
 * A 64-byte native-layout block that copies through its own Module1 routine but is destroyed
 * through the NativeBufferView one.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// Size = 64 reserves 56 bytes beyond the one declared 8-byte field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    [UnsafeValueType]
    internal unsafe struct NativeBuffer642
    {
        private long pointer;

        [SpecialName]
        public static void CopyFrom(NativeBuffer642* target, NativeBuffer642* source)
        {
            if (target != null)
            {
                Module1.CopyNativeBuffer642(target, source);
            }
        }

        [SpecialName]
        public static void Destroy(NativeBuffer642* target)
        {
            // The pointer is reinterpreted as NativeBufferView* for this call, and it is not
            // null-tested as in CopyFrom.
            Module1.DestroyNativeBufferView((NativeBufferView*)target);
        }
    }
}
