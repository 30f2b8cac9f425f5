/*
 * Opaque eight-byte native C++ value type whose fields managed code cannot see.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Scripting
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct LogHistoryView
	{
	}
}
