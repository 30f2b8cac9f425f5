/*
 * An opaque one-byte native C++ class type with no fields visible to managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct DocViewControllerInterop
	{
	}
}
