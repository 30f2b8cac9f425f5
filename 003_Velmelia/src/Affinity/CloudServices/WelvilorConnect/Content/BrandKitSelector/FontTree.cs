/*
 * Three opaque native C++ types nested inside one another: the outer type holds Node, and Node
 * holds Leaf. Each reserves exactly eight bytes and declares no managed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity.CloudServices.WelvilorConnect.Content.BrandKitSelector
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FontTree
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass]
		internal struct Node
		{
			[StructLayout(LayoutKind.Sequential, Size = 8)]
			[NativeCppClass]
			internal struct Leaf
			{
			}
		}
	}
}
