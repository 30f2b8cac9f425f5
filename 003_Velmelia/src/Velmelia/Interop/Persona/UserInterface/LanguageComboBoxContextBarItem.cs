/*
 * Combo box context bar item that ignores preview changes and passes a committed selection to
 * SetLanguage while m_selLock is zero or below. It also stores a NoneLabel string without raising
 * change notices.
 */
using System;
using System.Drawing.Design;

namespace Velmelia.Interop.Persona.UserInterface
{
	public partial class LanguageComboBoxContextBarItem : ComboBoxContextBarItem
	{
		private String m_noneLabel;

		/// <summary>
		/// Empty override, so hovering or previewing an item changes no language.
		/// </summary>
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

		public virtual String NoneLabel
		{
			get
			{
				return m_noneLabel;
			}

			set
			{
				m_noneLabel = value;
			}
		}
	}
}
