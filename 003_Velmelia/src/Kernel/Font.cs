using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel
{
	/// <summary>
	/// Native font record; managed code reads its parent family record and its PostScript name resource.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	public unsafe struct Font
	{
		internal FontFamily* m_pParent;

		internal void* m_postScriptName;
	}
}
