/*
 * Fixes an eight-byte native C++ struct layout that has no managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Raster.Pool17A
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Pool17ABlock1
	{
	}
}
