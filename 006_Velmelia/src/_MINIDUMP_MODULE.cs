/*
 * Fixed 108-byte layout; MiniDumpModule.BaseOfImage reads its first eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 108)]
[NativeCppClass]
[UnsafeValueType]
public struct _MINIDUMP_MODULE
{
    private int _alignment;
}
