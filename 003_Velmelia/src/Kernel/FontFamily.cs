using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
	/// <summary>
	/// Native font family record that a font points at as its parent; managed code reads its name resource.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal unsafe struct FontFamily
	{
		internal void* m_fontFamilyName;
	}
}
