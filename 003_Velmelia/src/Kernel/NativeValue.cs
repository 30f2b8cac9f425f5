/*
 * Wraps an eight-byte native value slot and hands copying and destruction to native routines. A
 * copy is skipped when the destination pointer is null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Kernel
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeValue
    {
        private long m_storage;

        public static unsafe void CopyFrom(NativeValue* destination, NativeValue* source)
        {
            if (destination != null)
                NativeMethods.NativeValueCopy(destination, source);
        }

        public static unsafe void Destroy(NativeValue* value)
        {
            NativeMethods.NativeValueDestroy(value);
        }
    }
}
