/*
 * ShapeSpiral is an opaque eight-byte native type that nests the six-member Style enum.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Geometry
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ShapeSpiral
	{
		internal enum Style
		{
			/// <summary>
			/// The members take the implicit values 0 to 5 in this order, so reordering them
			/// renumbers them.
			/// </summary>
			Normal,
			Inky,
			StarBottom,
			DotBottom,
			StarTop,
			DotTop,
		}
	}
}
