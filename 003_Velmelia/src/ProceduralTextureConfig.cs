using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native configuration of the procedural texture filter; the interop layer reads only its colour
/// formats.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ProceduralTextureConfig
{
	/// <summary>
	/// The colour format whose channels the equations address.
	/// </summary>
	internal enum ColourFormat
	{
		RGB,
		CMYK,
		LAB,
		MONOCHROME,
		GREYSCALE,
	}
}
