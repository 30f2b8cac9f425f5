/*
 * Same shape as ReflectedStackPanel: the native pointer goes directly to the base constructor.
 */
using Kernel;

namespace Velmelia.Interop.Persona
{
	public class ReflectedSubGroup : ReflectedCategory
	{
		public unsafe ReflectedSubGroup(hmj* pReflected)
			: base(pReflected)
		{ }

	}
}
