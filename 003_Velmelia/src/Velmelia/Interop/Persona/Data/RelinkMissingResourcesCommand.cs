/*
 * Opaque 320-byte value type matching a native C++ command's layout, marked as holding an
 * unmanaged buffer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Velmelia.Interop.Persona.Data{

[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
[UnsafeValueType]
internal struct RelinkMissingResourcesCommand
{
	#pragma warning disable 0169
	private long native;
	#pragma warning restore 0169
}
}// Velmelia.Interop.Persona.Data
