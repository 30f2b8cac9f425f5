/*
 * Opaque eight-byte native C++ value type; managed code sees no fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RasterTools.amc.__l2
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct aesu
	{
	}
}
