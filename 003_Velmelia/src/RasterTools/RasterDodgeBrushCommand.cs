/*
 * Opaque eight-byte native value type that nests a Range enum with no named members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RasterTools
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RasterDodgeBrushCommand
	{
		internal enum Range
		{
		}
	}
}
