/*
 * Gives a native C++ type a fixed 24-byte sequential layout, room for three doubles, though only
 * one double field is declared.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	#pragma warning disable CS0169 // Field never used
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	internal struct PersonaLabColour
	{
		private double m_storage;
	}
	#pragma warning restore CS0169
}
