/*
 * BarrierState in Concurrency.details.Barriers is an opaque native C++ type fixed at eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Concurrency.details.Barriers
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct BarrierState
	{
	}
}
