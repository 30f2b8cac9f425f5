/*
 * Reserves eight bytes of sequential native C++ storage that managed code cannot read.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ahm.__l2
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct NovaHandle
	{
	}
}
