using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native reference to a layout provider; Get hands out the pointer it holds without taking a reference.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal unsafe struct KernelLayoutRef
{
	private Affinity.LayoutProvider* m_ptr;

	public Affinity.LayoutProvider* Get()
	{
		return m_ptr;
	}
}
