/*
 * An opaque native C++ type sized at eight bytes, with no fields declared in managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity.CloudServices.WelvilorBrandReference
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct AvatarImage
	{
	}
}
