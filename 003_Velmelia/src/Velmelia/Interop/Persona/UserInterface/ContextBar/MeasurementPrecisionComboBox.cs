/*
 * A context bar combo box item that adds one private boolean flag to its base class.
 */
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.UserInterface.ContextBar;
internal class MeasurementPrecisionComboBox : ComboBoxContextBarItem
{
	private bool m_bUpdating;
}
