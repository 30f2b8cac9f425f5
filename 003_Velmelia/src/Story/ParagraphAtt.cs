/*
 * Opaque eight-byte native value type that nests Int, whose only member, Alignment, is 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Story
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct ParagraphAtt
	{
		internal enum Int
		{
			Alignment,
		}
	}
}
