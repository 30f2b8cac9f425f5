/*
 * Editable slider context bar item that adds one private field, a last UnitValue.
 */
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Units;

internal class SpiralPartTurnsUnitEditorContextBarItem : UnitEditorEditableSliderContextBarItem
{
	private UnitValue m_lastValue;
}
