/*
 * An opaque eight-byte native C++ class type with no managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data.aok.__l2
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct aqzp
	{
	}
}
