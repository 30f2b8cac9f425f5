/*
 * DocumentSize is an opaque eight-byte native type that nests an empty Preset enum and an opaque
 * eight-byte SizeRec.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DocumentSize
{
	/// <summary>
	/// Preset has no named members, so any value of it must come from a cast.
	/// </summary>
	internal enum Preset
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct SizeRec
	{
	}
}
