/*
 * Opaque 24-byte native block exposing only a leading long field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ad
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal unsafe struct ItemObserver
	{
		private long _data;
	}
}
