/*
 * Exposes bindable view-model properties for a glyph string, each raising OnPropertyChanged only
 * when its stored value actually changes. Tokens, Font and UseSelectedFont route every setter
 * through a Set method with a user flag. That method stores a new value, runs its change hook, and
 * then raises the notification. A user call with an unchanged value still runs the hook. For
 * tokens, user changes are pushed on through the three-argument SetTokens overload and then
 * PostSet(false). A committed glyph edit enters the same path through OnGlyphCommitted.
 */
namespace Velmelia.Interop.Persona
{
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using Data;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media.TextFormatting;
	using System.Windows.Documents;

	public partial class GlyphStringReflectedItem : ReflectedItemBase4
	{
		public virtual List<TokenModel> AllTokens
		{
			get
			{
				return m_allTokens;
			}
			set
			{
				if (m_allTokens != value)
				{
					m_allTokens = value;
					OnPropertyChanged("AllTokens");
				}
			}
		}

		public virtual bool WantListTokens
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_wantListTokens;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (this.m_wantListTokens != value)
				{
					this.m_wantListTokens = value;
					this.OnPropertyChanged("WantListTokens");
				}
			}
		}

		public virtual ICommand SetValueCommand
		{
			get
			{
				return this.m_setValueCommand;
			}
			set
			{
				if (this.m_setValueCommand != value)
				{
					this.m_setValueCommand = value;
					this.OnPropertyChanged("SetValueCommand");
				}
			}
		}

		public virtual ICommand OnSelectionChangedCommand
		{
			get
			{
				return this.m_selectionChangedCommand;
			}
			set
			{
				if (this.m_selectionChangedCommand != value)
				{
					this.m_selectionChangedCommand = value;
					this.OnPropertyChanged("OnSelectionChangedCommand");
				}
			}
		}

		public virtual List<object> Tokens
		{
			get
			{
				return this.m_tokens;
			}
			set
			{
				SetTokens(value, true);
			}
		}

		/// <summary>
		/// The list is compared by reference, so only a different list instance is stored and
		/// announced. When user is true and the same instance comes back, the hook still runs. For
		/// example, Tokens = Tokens calls OnTokensChanged(true) but raises no Tokens notification.
		/// </summary>
		public void SetTokens(List<object> value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			if (this.m_tokens != value)
			{
				this.m_tokens = value;
				this.OnTokensChanged(user);
				this.OnPropertyChanged("Tokens");
			}
			else if (user)
			{
				this.OnTokensChanged(user);
			}
		}

		/// <summary>
		/// Only user changes are written through, sending the current list to the three-argument
		/// overload and then calling PostSet(false). With user false, only the field and the
		/// notification change.
		/// </summary>
		private void OnTokensChanged([MarshalAs(UnmanagedType.U1)] bool user)
		{
			if (user)
			{
				this.SetTokens(this.m_tokens, true, true);
				this.PostSet(false);
			}
		}

		public virtual FontWrapper Font
		{
			get
			{
				return this.m_font;
			}
			set
			{
				SetFont(value, true);
			}
		}

		/// <summary>
		/// Uses the same pattern as SetTokens: a changed font is stored, handled and announced, and
		/// a repeated user assignment only reruns OnFontChanged.
		/// </summary>
		public void SetFont(FontWrapper value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			if (this.m_font != value)
			{
				this.m_font = value;
				this.OnFontChanged(user);
				this.OnPropertyChanged("Font");
			}
			else if (user)
			{
				this.OnFontChanged(user);
			}
		}

		public virtual bool UseSelectedFont
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_useSelectedFont;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.SetUseSelectedFont(value, true);
			}
		}

		public void SetUseSelectedFont([MarshalAs(UnmanagedType.U1)] bool value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			if (this.m_useSelectedFont != value)
			{
				this.m_useSelectedFont = value;
				this.OnUseSelectedFontChanged(user);
				this.OnPropertyChanged("UseSelectedFont");
			}
			else if (user)
			{
				this.OnUseSelectedFontChanged(user);
			}
		}

		/// <summary>
		/// Does nothing while m_reflected is null. A parameter that is not a List&lt;object&gt;
		/// becomes null through the as cast and is passed on as null.
		/// </summary>
		protected void OnGlyphCommitted(object param)
		{
			if (!this.m_reflected.IsNull())
			{
				this.SetTokens(param as List<object>, true, false);
				this.PostSet(false);
			}
		}

		private List<TokenModel> m_allTokens = null;
		private bool m_wantListTokens = false;
		private ICommand m_setValueCommand = null;
		private ICommand m_selectionChangedCommand = null;
		private List<object> m_tokens = null;
		private FontWrapper m_font = null;
		private bool m_useSelectedFont = false;
	}
}
