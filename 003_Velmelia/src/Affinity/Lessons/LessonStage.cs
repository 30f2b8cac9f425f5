/*
 * An opaque eight-byte native C++ type that declares no fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Affinity.Lessons
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct LessonStage
	{
	}
}
