/*
 * Opaque 128-byte native block exposing only a leading long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 128)]
[NativeCppClass]
internal unsafe struct SortDocumentFillCommand
{
	private long _data;
}
