/*
 * Lets managed code hold an 8-byte native value without reading it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace nlohmann.json_abi_v3_11_2
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct BifBuffer
	{
	}
}
