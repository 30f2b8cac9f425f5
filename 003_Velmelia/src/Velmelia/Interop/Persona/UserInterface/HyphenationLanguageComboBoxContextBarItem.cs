/*
 * Combo box context bar item with a minimum width of 100. It ignores preview changes and applies a
 * committed selection through SetLanguage while m_selLock is zero or below.
 */
using System;
using System.Drawing.Design;

namespace Velmelia.Interop.Persona.UserInterface
{
	internal partial class HyphenationLanguageComboBoxContextBarItem : ComboBoxContextBarItem
	{
		internal HyphenationLanguageComboBoxContextBarItem()
			: base()
		{
			MinWidth = 100;
		}

		protected override void OnPreviewItemChanged()
		{
		}

		protected override void OnSelectedItemChanged()
		{
			base.OnSelectedItemChanged();

			if (m_selLock <= 0)
			{
				SetLanguage(m_selectedItem, false);
			}
			// Keeps this object reachable until SetLanguage has returned.
			GC.KeepAlive(this);
		}
	}
}
