/*
 * An 8-byte native value whose copy and destruction are delegated to Module1.dhxj and
 * Module1.dhxk; copying into a null target does nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable

namespace Kernel;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeValue8
{
    private long ewbk;

    [SpecialName]
    public static unsafe void CopyFrom(NativeValue8* target, NativeValue8* source)
    {
        if (target != null)
            Module1.dhxj(target, source);
    }

    [SpecialName]
    public static unsafe void Destruct(NativeValue8* target) => Module1.dhxk(target);
}
