/*
 * Holds a native C++ value in 8 bytes, with no fields declared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace pk
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct EqualFont
	{
	}
}
