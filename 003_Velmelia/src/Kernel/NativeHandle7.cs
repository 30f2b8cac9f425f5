/*
 * An 8-byte sequential struct holding one long, whose static helpers hand raw pointers to
 * Module1.dmuq for copying and Module1.dmuu for release; CopyFrom does nothing when the
 * destination pointer is null.
 */
namespace Kernel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct NativeHandle7
    {
        private long m_value;

        [SpecialName]
        public static unsafe void CopyFrom(NativeHandle7* destination, NativeHandle7* source)
        {
            if (destination != null)
            {
                Module1.dmuq(destination, source);
            }
        }

        [SpecialName]
        public static unsafe void Release(NativeHandle7* handle)
        {
            Module1.dmuu(handle);
        }
    }
}
