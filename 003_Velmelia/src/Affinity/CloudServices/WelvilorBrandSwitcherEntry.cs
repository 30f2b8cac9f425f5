/*
 * A native C++ type held as eight opaque bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity.CloudServices
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct WelvilorBrandSwitcherEntry
	{
	}
}
