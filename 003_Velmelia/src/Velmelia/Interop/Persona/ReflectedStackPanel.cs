/*
 * Category wrapper that hands its native reflected pointer straight to the base constructor.
 */
using Kernel;

namespace Velmelia.Interop.Persona
{
	public class ReflectedStackPanel : ReflectedCategory
	{
		public unsafe ReflectedStackPanel(hmj* pReflected)
			: base(pReflected)
		{ }

	}
}
