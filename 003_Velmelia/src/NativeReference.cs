/*
 * An 8-byte native-layout holder whose only operation, Release, passes its pointer straight to
 * Module1.ReleaseNativeReference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal unsafe struct NativeReference
{
    private long pointer;

    [SpecialName]
    public static void Release(NativeReference* target)
    {
        Module1.ReleaseNativeReference(target);
    }
}
