/*
 * Opaque 136-byte native class layout; one long names its first 8 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    [NativeCppClassAttribute]
	[StructLayout(LayoutKind.Sequential, Size = 136)]
	struct Placement
	{
		private long _nativeData;
	}
}
