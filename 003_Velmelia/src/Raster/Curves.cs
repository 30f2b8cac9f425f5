/*
 * Declares an eight-byte native C++ struct whose nested Params layout is larger, 56 bytes, with no
 * managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Raster
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Curves
	{
		[StructLayout(LayoutKind.Sequential, Size = 56)]
		[NativeCppClass]
		internal struct Params
		{
		}
	}
}
