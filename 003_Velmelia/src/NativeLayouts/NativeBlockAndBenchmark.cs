/*
 * Exposes a 64-byte native block and benchmark controls to managed code, passing each operation to
 * Module1 functions with only one null check.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
	[UnsafeValueType]
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct NativeBlock
	{
		private long m_storage;

		[SpecialName]
		public unsafe static void CopyFrom(NativeBlock* target, NativeBlock* source)
		{
			// A null target turns the copy into a no-op.
			if (target != null)
			{
				Module1.dmkm(target, source);
			}
		}

		[SpecialName]
		public unsafe static void Release(NativeBlock* block)
		{
			Module1.dmgj((NativeHandle2*)block);
		}
	}
}

namespace Velmelia.Interop.Persona
{
	public class Benchmark
	{
		public static bool DownloadBenchmarkResult
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.dmrb();
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.dmra(value);
			}
		}

		public static void RunMachineLearning(out double result)
		{
			result = Module1.dmqx();
		}
	}
}
