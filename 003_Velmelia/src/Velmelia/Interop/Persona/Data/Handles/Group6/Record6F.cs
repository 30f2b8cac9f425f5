/*
 * Reserves eight bytes with no fields visible to managed code, and is marked as a native C++ type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data.Handles.Group6
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Record6F
	{
	}
}
