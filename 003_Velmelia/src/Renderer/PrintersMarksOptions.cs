/*
 * Opaque native C++ value type seven bytes long, with no fields visible to managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Renderer
{
	[StructLayout(LayoutKind.Sequential, Size = 7)]
	[NativeCppClass]
	public struct PrintersMarksOptions
	{
	}
}
