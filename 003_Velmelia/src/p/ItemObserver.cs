/*
 * Gives a native C++ type a fixed 24-byte sequential layout; the long field fills 8.
 */
namespace p
{
	using System.Runtime.InteropServices;

	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	internal struct ItemObserver
	{
		private long m_storage;
	}
}
