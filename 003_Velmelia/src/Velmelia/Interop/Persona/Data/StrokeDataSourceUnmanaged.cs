/*
 * Opaque 8-byte native block; its one long field fills the whole size exactly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal unsafe struct StrokeDataSourceUnmanaged
	{
		private long _data;
	}
}
