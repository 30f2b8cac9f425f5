using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ProceduralTextureEquation
{
	/// <summary>
	/// The channels the equation reads, one bit a channel in the order of the colour format.
	/// </summary>
	internal int inputChannels;
}
