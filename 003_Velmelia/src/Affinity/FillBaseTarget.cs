/*
 * An opaque eight-byte native C++ type that nests six value types for bitmap extend, bitmap
 * sampler, content type, context, hatch unit and type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FillBaseTarget
	{
		/// <summary>
		/// Each nested type here, like the outer one, is marked as a native C++ class with a fixed
		/// size of eight bytes and declares no managed fields, so its contents are opaque in
		/// managed code.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct BitmapExtendValue
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct BitmapSamplerValue
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct ContentTypeValue
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct ContextValue
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct HatchUnitValue
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct TypeValue
		{
		}
	}
}
