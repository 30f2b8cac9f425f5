/*
 * Reserves 8 bytes in sequential layout for a native C++ type with no managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace meta
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct acfy
	{
	}
}
