/*
 * Opaque 16-byte native block; its long field covers half of it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal unsafe struct SnappingCustomTargetPointRenderer
{
	private long _data;
}
