/*
 * Gives a native C++ type a fixed 16-byte sequential layout, of which the long field fills only 8.
 */
using System.Runtime.InteropServices;

namespace ATL.cv.__l2
{
	#pragma warning disable CS0169 // Field never used
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	internal struct typemap
	{
		private long m_storage;
	}
	#pragma warning restore CS0169
}
