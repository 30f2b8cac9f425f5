/*
 * Declares an empty eight-byte sequential struct marked as a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Raster.wcm
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct afdf
	{
	}
}
