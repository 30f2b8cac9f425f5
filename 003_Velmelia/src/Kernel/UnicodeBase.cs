/*
 * Opaque 24-byte native block, marked UnsafeValueType so the runtime treats it as an overflowable
 * buffer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	[UnsafeValueType]
	internal unsafe struct UnicodeBase
	{
		private long _data;
	}
}
