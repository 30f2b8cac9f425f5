/*
 * Reserves eight bytes, laid out sequentially, as a fieldless managed view of a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct NativeHandle039
	{
	}
}
