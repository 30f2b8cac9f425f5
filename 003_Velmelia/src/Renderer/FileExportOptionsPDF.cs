/*
 * Opaque eight-byte native value type that nests Compatibility, whose only member,
 * CompatibilityOff, is 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Renderer
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FileExportOptionsPDF
	{
		internal enum Compatibility
		{
			CompatibilityOff,
		}
	}
}
