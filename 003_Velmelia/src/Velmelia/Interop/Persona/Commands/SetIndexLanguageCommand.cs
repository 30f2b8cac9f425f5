/*
 * Opaque 232-byte value type matching a native C++ command's layout; its contents are never
 * inspected here.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Velmelia.Interop.Persona.Commands{

/// <summary>
/// 232 bytes in all: 8 for the field and 224 more set by the Size argument.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 232)]
[UnsafeValueType]
[NativeCppClass]
internal struct SetIndexLanguageCommand
{
	#pragma warning disable 0169
	private long native;
	#pragma warning restore 0169
}
}// Velmelia.Interop.Persona.Commands
