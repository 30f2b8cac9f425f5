/*
 * Subclass of ComboBoxContextBarItem whose constructor only runs the base constructor.
 */
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Data;

namespace ac
{
	internal class ChooseArtboardComboBox : ComboBoxContextBarItem
	{
		public ChooseArtboardComboBox()
		{
		}
	}
}
