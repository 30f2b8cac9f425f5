/*
 * A native C++ type held as eight opaque bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace App.Native.Group3.Tv
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Block8G
	{
	}
}
