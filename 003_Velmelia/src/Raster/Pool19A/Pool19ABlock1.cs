/*
 * Declares an empty eight-byte sequential struct marked as a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Raster.Pool19A
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Pool19ABlock1
	{
	}
}
