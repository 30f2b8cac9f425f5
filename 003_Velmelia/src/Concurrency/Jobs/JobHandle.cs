/*
 * JobHandle in Concurrency.Jobs is an opaque native type of eight bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Concurrency.Jobs
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct JobHandle
	{
	}
}
