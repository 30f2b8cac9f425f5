/*
 * An eight-byte value holding a native object reference, whose copy and release go to
 * PersonaModule native entry points that take raw pointers to the struct.
 */
namespace Kernel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using Kernel;

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass()]
    public struct NativeObjectRef
    {
        long m_value;

        [SpecialName()]
        public static unsafe void CopyFrom(NativeObjectRef* target, NativeObjectRef* source)
        {
            // Only the target is tested: a null target makes the copy do nothing, and the source
            // pointer is passed on as given.
            if (target != null)
            {
                Velmelia.Interop.PersonaModule.NativeObjectRef_Copy(target, source);
            }
        }

        [SpecialName]
        public static unsafe void Release(NativeObjectRef* target)
        {
            Velmelia.Interop.PersonaModule.NativeObjectRef_Release(target);
        }
    }
}
