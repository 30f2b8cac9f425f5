using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native reference to a layout selector; Get hands out the pointer it holds without taking a reference.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal unsafe struct KernelSelectorRef
{
	private Affinity.ReflectedLayoutSelector* m_ptr;

	public Affinity.ReflectedLayoutSelector* Get()
	{
		return m_ptr;
	}
}
