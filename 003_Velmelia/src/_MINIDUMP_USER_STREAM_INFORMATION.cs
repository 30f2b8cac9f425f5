/*
 * Opaque 12-byte native block; the int field covers only its first 4 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal unsafe struct _MINIDUMP_USER_STREAM_INFORMATION
{
	private int _data;
}
