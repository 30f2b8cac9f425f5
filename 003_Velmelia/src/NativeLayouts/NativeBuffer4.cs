/*
 * Reserves 24 opaque bytes in a sequential struct marked as native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct NativeBuffer4
	{
	}
}
