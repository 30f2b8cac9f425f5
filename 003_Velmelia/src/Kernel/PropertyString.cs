/*
 * Opaque 16-byte native block; its long field covers only the first 8 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal unsafe struct PropertyString
	{
		private long _data;
	}
}
