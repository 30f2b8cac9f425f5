/*
 * Opaque 408-byte value type for a native C++ command, declaring nested opaque types
 * CrossReferences and State of 32 and 56 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Velmelia.Interop.Persona.Data{

[StructLayout(LayoutKind.Sequential, Size = 408)]
[NativeCppClass]
[UnsafeValueType]
internal struct UpdateCrossReferencesCommand
{
	#pragma warning disable 0169
	/// <summary>
	/// Nested types only declare their own layouts and add nothing to the outer struct's 408 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct CrossReferences
	{
		private long native;
	}
	private long native;
	/// <summary>
	/// State is sized independently at 56 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	internal struct State
	{
		private long native;
	}
	#pragma warning restore 0169
}
}// Velmelia.Interop.Persona.Data
