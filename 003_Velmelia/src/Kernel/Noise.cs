/*
 * Opaque 4-byte value laid out for native C++ use, exposing no managed members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal unsafe struct Noise
	{
		private int _data;
	}
}
