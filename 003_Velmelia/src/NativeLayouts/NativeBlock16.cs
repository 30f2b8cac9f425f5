/*
 * Reserves 16 opaque bytes in a sequential struct marked as native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct NativeBlock16
	{
	}
}
