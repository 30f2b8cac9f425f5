/*
 * Declares a 24-byte sequential struct, with a nested 40-byte one, whose copy and destroy helpers
 * pass raw pointers to Module1.dslf and Module1.dsle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct NativeStorage
	{
		[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 40)]
		internal struct _Reallocation_guard
		{
			private long guardStorage;
		}

		private long storage;

		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void CopyFrom(NativeStorage* A_0, NativeStorage* A_1)
		{
			// A null destination skips the copy entirely, while the source pointer is passed on
			// without any check.
			if (A_0 != null)
			{
				Module1.dslf(A_0, A_1);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void Destroy(NativeStorage* A_0)
		{
			Module1.dsle(A_0);
		}
	}
}
