/*
 * Fixed 168-byte sequential layout, held by MiniDumpExceptionStream through a pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 168)]
[NativeCppClass]
[UnsafeValueType]
public struct MINIDUMP_EXCEPTION_STREAM
{
    private int _alignment;
}
