/*
 * Opaque 248-byte value type laid out to match a native C++ command object; nothing here reads its
 * bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Velmelia.Interop.Persona.Commands{

/// <summary>
/// The Size argument fixes the footprint at 248 bytes: the 8-byte field plus 240 bytes that no
/// field names.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 248)]
[NativeCppClass]
[UnsafeValueType]
internal struct SetCrossReferenceTextForLanguageCommand
{
	#pragma warning disable 0169
	private long native;
	#pragma warning restore 0169
}
}// Velmelia.Interop.Persona.Commands
