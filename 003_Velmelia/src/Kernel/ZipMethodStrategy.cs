/*
 * Opaque 24-byte native block; only its first 8 bytes are named, by one long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal unsafe struct ZipMethodStrategy
	{
		private long _data;
	}
}
