/*
 * Inside Kernel.Json the bare name String resolves to this opaque eight-byte native struct, not to
 * System.String.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.Json
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct String
	{
	}
}
