/*
 * Eight-byte sequential struct holding one long, laid out as a native C++ class; its static
 * helpers treat handle pointers as NativeNode pointers and forward them to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Kernel;

namespace NativeLayout
{
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct NativeHandle
	{
		[SpecialName]
		public unsafe static void CopyAssign(NativeHandle* destination, NativeHandle* source)
		{
			// A null destination turns copy-assignment into a no-op.
			if (destination != null)
			{
				Module1.cszx((NativeNode*)destination, (NativeNode*)source);
			}
		}

		[SpecialName]
		public unsafe static void Release(NativeHandle* handle)
		{
			Module1.dlbt((NativeNode*)handle);
		}

		private long m_value;
	};
}
