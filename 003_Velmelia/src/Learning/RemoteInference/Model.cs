/*
 * Reserves an 8-byte sequential block for a native C++ type, exposing no fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Learning.RemoteInference
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct Model
	{
	}
}
