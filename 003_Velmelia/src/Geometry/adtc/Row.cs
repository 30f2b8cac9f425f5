/*
 * Row in Geometry.adtc is an opaque eight-byte native C++ type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Geometry.adtc
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Row
	{
	}
}
