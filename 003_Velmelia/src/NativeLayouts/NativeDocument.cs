/*
 * Reserves 64 opaque bytes in a sequential struct marked as native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	[NativeCppClass]
	internal struct NativeDocument
	{
	}
}
