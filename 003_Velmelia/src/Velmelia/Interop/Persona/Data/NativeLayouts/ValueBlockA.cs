/*
 * An opaque eight-byte native value: the layout fixes its size and declares no fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data.NativeLayouts
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ValueBlockA
	{
	}
}
