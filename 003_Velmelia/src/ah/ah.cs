/*
 * Holds an opaque 16-byte native block and ZoomFinalizer, a parameterless delegate type returning
 * nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ah
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal unsafe struct WindowCallbacks
	{
		private long _data;
	}

    internal delegate void ZoomFinalizer();
}
