/*
 * An opaque native C++ type that reserves eight bytes and exposes no fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct aqpp
	{
	}
}
