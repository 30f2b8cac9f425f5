/*
 * Gives a native C++ type a fixed 8-byte sequential layout, which its single long field fills
 * exactly.
 */
using System.Runtime.InteropServices;

namespace Renderer
{
	#pragma warning disable CS0169 // Field never used
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	internal struct ColourVisitor
	{
		private long m_storage;
	}
	#pragma warning restore CS0169
}
