/*
 * Declares a fieldless 8-byte struct marked as a native C++ class, distinct from System.Attribute
 * through its own namespace.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.Reflected
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Attribute
	{
	}
}
