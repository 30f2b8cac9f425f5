/*
 * Opaque 8-byte native block whose single long field fills it exactly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ab
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal unsafe struct DialCallbacks
	{
		private long _data;
	}
}
