/*
 * An 8-byte sequential native value whose copy and release steps are handed, as raw pointers, to
 * Module1 routines.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Kernel
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeHandle5
	{
		private long m_data;

		[SpecialName]
		public unsafe static void CopyFrom(NativeHandle5* destination, NativeHandle5* source)
		{
			// A null destination makes the copy a no-op; source is not checked and is passed on as
			// given.
			if (destination != null)
			{
				Module1.dizs(destination, source);
			}
		}

		[SpecialName]
		public unsafe static void Release(NativeHandle5* target)
		{
			Module1.djag(target);
		}
	}
}
