using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Kernel
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeRefHandle
	{
		private long m_data;

		[SpecialName]
		public unsafe static void CopyFrom(NativeRefHandle* destination, NativeRefHandle* source)
		{
			// A null destination skips the copy entirely; source goes through unchecked.
			if (destination != null)
			{
				Module1.gaxs(destination, source);
			}
		}

		[SpecialName]
		public unsafe static void Release(NativeRefHandle* target)
		{
			// Unlike the copy, release has no null check here.
			Module1.djad(target);
		}
	}
}
