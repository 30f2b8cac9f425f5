/*
 * NativeBlock8D in Kernel.Layout8D is an opaque native type of eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.Layout8D
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct NativeBlock8D
	{
	}
}
