/*
 * A 64-byte native block, with only its first eight bytes declared, whose copy and destruction go
 * to Module1.dhxl and Module1.dhxc; a null copy target is skipped.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable

namespace NativeLayouts;

[StructLayout(LayoutKind.Sequential, Size = 0x40)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock642
{
    private long ewbh;

    [SpecialName]
    public static unsafe void CopyFrom(NativeBlock642* target, NativeBlock642* source)
    {
        if (target != null)
            Module1.dhxl(target, source);
    }

    [SpecialName]
    public static unsafe void Destruct(NativeBlock642* target) => Module1.dhxc(target);
}
