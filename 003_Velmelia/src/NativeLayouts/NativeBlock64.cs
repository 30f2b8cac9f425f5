/*
 * Describes a 64-byte native value layout and hands pointer-based assignment and release on to
 * Module1 routines.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeLayouts
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	[UnsafeValueType]
	internal struct NativeBlock64
	{
		private long m_Storage;

		[SpecialName]
		public unsafe static void AssignFrom(NativeBlock64* target, NativeBlock64* source)
		{
			// When the target is null, nothing is called; the source pointer is passed on without
			// a test here.
			if (target != null)
			{
				Module1.egbc(target, source);
			}
		}

		[SpecialName]
		public unsafe static void Release(NativeBlock64* block)
		{
			// Release reinterprets the block pointer as a NativeHandle pointer before handing it
			// on.
			Module1.egbb((NativeHandle*)block);
		}
	}
}
