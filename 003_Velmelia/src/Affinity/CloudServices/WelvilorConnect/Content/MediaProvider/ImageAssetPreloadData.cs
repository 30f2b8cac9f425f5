/*
 * A native C++ type of eight opaque bytes, with no field layout exposed to managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity.CloudServices.WelvilorConnect.Content.MediaProvider
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ImageAssetPreloadData
	{
	}
}
