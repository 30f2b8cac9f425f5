/*
 * Opaque eight-byte native value type; its layout attribute sets the size, and it declares no
 * managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace us.us
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct LutAdjustmentCollation
	{
	}
}
