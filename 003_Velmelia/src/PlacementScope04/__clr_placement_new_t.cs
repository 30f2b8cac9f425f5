using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PlacementScope04
{
	/// <summary>
	/// Empty tag type of the native placement new; it carries no data.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}
