/*
 * Opaque 48-byte sequential block; its long field gives 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct _MEMORY_BASIC_INFORMATION
{
    private long _alignment;
}
