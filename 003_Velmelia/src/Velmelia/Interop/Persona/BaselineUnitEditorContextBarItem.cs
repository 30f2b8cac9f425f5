/*
 * Declares a slider context-bar item subclass whose only added state is one private unit value
 * field.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona
{
	internal class BaselineUnitEditorContextBarItem : UnitEditorEditableSliderContextBarItem
	{
		private Velmelia.Interop.Persona.Units.UnitValue m_lastValue;
	}
}
