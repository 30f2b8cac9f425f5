/*
 * An opaque eight-byte native C++ type that nests three more opaque eight-byte native types: the
 * values for burn tonal range, dodge tonal range and sharpen mode.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct RasterBrushBaseTarget
	{
		/// <summary>
		/// Like the outer type, each nested value type is marked as a native C++ class, is eight
		/// bytes wide and declares no fields.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct BurnTonalRangeValue
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct DodgeTonalRangeValue
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct SharpenModeValue
		{
		}
	}
}
