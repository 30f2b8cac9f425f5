/*
 * Declares an opaque native C++ type of 8 bytes; managed code sees no fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.anj.__l2
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct edk
	{
	}
}
