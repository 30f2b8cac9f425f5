/*
 * Opaque 64-byte value type with a native C++ class layout; only one 8-byte field is declared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Velmelia.Interop.Persona.Data{

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct CrossReferenceText
{
	#pragma warning disable 0169
	private long native;
	#pragma warning restore 0169
}
}// Velmelia.Interop.Persona.Data
