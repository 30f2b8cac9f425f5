// Stands in for the native engine: the part of DevelopMaskModel that hands a mask update to the
// engine.
namespace Velmelia.Interop.Persona.Data
{
	public abstract partial class DevelopMaskModel
	{
		private unsafe NativeMaskHandle* m_updatedMask;

		/// <summary>
		/// The engine clears the mask to "no mask"; the stand-in keeps the mask it was given.
		/// </summary>
		protected unsafe void DevelopMaskModelUpdateNoMask(NativeMaskHandle* mask)
		{
			m_updatedMask = mask;
		}
	}
}
