/*
 * An opaque eight-byte native C++ type that nests the ItemField enum, whose five members, Status
 * through Page, take the values 0 to 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CrossReferencesPanelController
	{
		internal enum ItemField
		{
			Status,
			Name,
			Value,
			Chapter,
			Page,
		}
	}
}
