/*
 * Language combo box item whose selection override only defers to the base, keeping the inherited
 * language handling.
 */
using System.Drawing.Design;

namespace Velmelia.Interop.Persona.UserInterface
{
	public class FormatLanguageComboBox : LanguageComboBoxContextBarItem
	{
		public FormatLanguageComboBox()
		{
		}

		protected override void OnSelectedItemChanged()
		{
			base.OnSelectedItemChanged();
		}
	}
}
