/*
 * Reserves eight bytes for a native C++ value, with no managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.NativeStructs22
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct NativeBlock24
	{
	}
}
