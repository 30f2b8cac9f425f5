/*
 * Opaque native C++ type, 8 bytes in size, with no managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace httplib.Layout14
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct NativeBlock15
	{
	}
}
