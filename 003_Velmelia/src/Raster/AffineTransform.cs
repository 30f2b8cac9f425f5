/*
 * Declares a public eight-byte native C++ struct with a nested public eight-byte Params struct;
 * the nesting adds no size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Raster
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	public struct AffineTransform
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		public struct Params
		{
		}
	}
}
