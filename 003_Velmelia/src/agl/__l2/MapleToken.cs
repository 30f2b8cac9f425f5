/*
 * Gives managed code an opaque eight-byte native C++ value with no fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace agl.__l2
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct MapleToken
	{
	}
}
