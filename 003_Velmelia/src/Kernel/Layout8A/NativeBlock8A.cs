/*
 * NativeBlock8A in Kernel.Layout8A is an opaque native type of eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.Layout8A
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct NativeBlock8A
	{
	}
}
