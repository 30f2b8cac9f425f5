/*
 * Opaque 48-byte native block exposing only a leading long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal unsafe struct TransparencyHandleSelection
{
	private long _data;
}
