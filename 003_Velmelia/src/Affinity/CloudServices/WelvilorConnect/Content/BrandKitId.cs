/*
 * An eight-byte native C++ type that managed code treats as opaque bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity.CloudServices.WelvilorConnect.Content
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct BrandKitId
	{
	}
}
