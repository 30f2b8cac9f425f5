/*
 * Opaque 32-byte native block; the lone long field spans just its first 8 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Raster
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal unsafe struct DynamicColourCounter
	{
		private long _data;
	}
}
