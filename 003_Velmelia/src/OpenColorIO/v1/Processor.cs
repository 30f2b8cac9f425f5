/*
 * Opaque 8-byte value type matching a native C++ class; managed code here never reads its one
 * field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace OpenColorIO.v1{

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct Processor
{
	#pragma warning disable 0169
	private long native;
	#pragma warning restore 0169
}
}// OpenColorIO.v1
