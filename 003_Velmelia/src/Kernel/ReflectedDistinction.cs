/*
 * Opaque 40-byte native block; the Size setting pads well past the single 8-byte field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal unsafe struct ReflectedDistinction
	{
		private long _data;
	}
}
