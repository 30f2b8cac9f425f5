/*
 * Gives a native C++ type a fixed 72-byte sequential layout, of which the long field fills 8.
 */
using System.Runtime.InteropServices;

namespace Raster
{
	#pragma warning disable CS0169 // Field never used
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
	internal struct IFFT
	{
		private long m_storage;
	}
	#pragma warning restore CS0169
}
