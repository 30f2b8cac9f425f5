/*
 * Declares an eight-byte native C++ struct with a nested eight-byte GradPoint struct; the nesting
 * adds no fields or size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PSD
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct PSDGradient
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct GradPoint
		{
		}
	}
}
