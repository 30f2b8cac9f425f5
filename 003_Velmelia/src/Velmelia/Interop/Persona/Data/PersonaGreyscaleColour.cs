/*
 * Gives a native C++ type a fixed 8-byte sequential layout, which its single double field fills
 * exactly, with no spare bytes.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	#pragma warning disable CS0169 // Field never used
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	internal struct PersonaGreyscaleColour
	{
		private double m_storage;
	}
	#pragma warning restore CS0169
}
