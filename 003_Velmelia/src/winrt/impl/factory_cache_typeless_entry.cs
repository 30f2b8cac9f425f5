/*
 * Opaque 32-byte native layout: the named long fills 8 bytes and the explicit Size reserves the
 * other 24.
 */
namespace winrt.impl
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    internal struct factory_cache_typeless_entry
    {
        private long _Unused;

        /// <summary>
        /// Nested 16-byte layout; no field of the outer struct holds one, so it does not count
        /// toward those 32 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        [NativeCppClass]
        [CLSCompliant(false)]
        public struct object_and_count
        {
            private long _H;
        }
    }

}
