/*
 * adsi in Geometry.akz.__l5 is an opaque native type of eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Geometry.akz.__l5
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct adsi
	{
	}
}
