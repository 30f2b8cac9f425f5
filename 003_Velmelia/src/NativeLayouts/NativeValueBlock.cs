/*
 * A 64-byte sequential native block whose copy and release steps are forwarded as raw pointers to
 * Module1 routines.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeLayouts
{
	[NativeCppClass]
	[UnsafeValueType]
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct NativeValueBlock
	{
		private long m_data;

		[SpecialName]
		public unsafe static void CopyFrom(NativeValueBlock* destination, NativeValueBlock* source)
		{
			// Copying into a null destination does nothing; source is not checked.
			if (destination != null)
			{
				Module1.djac(destination, source);
			}
		}

		[SpecialName]
		public unsafe static void Release(NativeValueBlock* target)
		{
			// The block pointer is reinterpreted as a NativeLargeBlock pointer for release.
			Module1.dizy((NativeLargeBlock*)target);
		}
	}
}
