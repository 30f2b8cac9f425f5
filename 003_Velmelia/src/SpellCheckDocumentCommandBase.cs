/*
 * Opaque 120-byte native block exposing only a leading long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 120)]
[NativeCppClass]
internal unsafe struct SpellCheckDocumentCommandBase
{
	private long _data;
}
