/*
 * Cycle in Geometry.adsw is an opaque native type that occupies eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Geometry.adsw
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Cycle
	{
	}
}
