/*
 * Wraps an eight-byte native value and exposes static copy and destroy operations that work
 * through raw pointers, passing the actual work to Module1 helpers.
 */
namespace Kernel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public unsafe struct NativeRecord3
    {
        private long value;

        [SpecialName]
        public static void CopyAssign(NativeRecord3* _this, NativeRecord3* other)
        {
            // A null target skips the copy entirely, but the source pointer is passed through
            // unchecked.
            if (_this != null)
            {
                Module1.dyvh(_this, other);
            }
        }

        [SpecialName]
        public static void Destruct(NativeRecord3* _this)
        {
            // No null check is made here, so the pointer goes straight to the helper.
            Module1.dkyq(_this);
        }
    }
}
