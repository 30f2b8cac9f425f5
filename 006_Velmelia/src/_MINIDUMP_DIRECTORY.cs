/*
 * Opaque 12-byte sequential block; its int field gives 4-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
[UnsafeValueType]
internal struct _MINIDUMP_DIRECTORY
{
    private int _alignment;
}
