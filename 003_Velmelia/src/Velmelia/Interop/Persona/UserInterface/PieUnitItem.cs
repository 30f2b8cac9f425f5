/*
 * Declares a slider context-bar item holding one private context toolbar item.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
	internal class PieUnitItem : UnitEditorEditableSliderContextBarItem
	{
		private Affinity.ContextToolbarItem m_item;
	}
}
