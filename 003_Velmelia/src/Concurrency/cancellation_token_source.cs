/*
 * cancellation_token_source in Concurrency is an opaque eight-byte native type whose layout is
 * never exposed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Concurrency
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct cancellation_token_source
	{
	}
}
