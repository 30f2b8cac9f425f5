/*
 * Public native C++ type with a fixed 16-byte sequential layout, marked not CLS-compliant.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
	[System.CLSCompliant(false)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	public struct CanRenderCache
	{
		private long m_storage;
	}
}
