/*
 * An eight-byte native C++ type whose contents are opaque here.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Book
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct BookCollection
	{
	}
}
