/*
 * Extends the glyph string item with a bindable CanPick flag and a FontChangedCommand slot for a
 * symbol picker. Font changes arriving as a command parameter are stored through the base SetFont
 * as user changes, so they follow the same write-through path as the Font setter.
 */
namespace Velmelia.Interop.Persona
{
	using System.Runtime.InteropServices;
	using Windows = System.Windows;
	using Controls = System.Windows.Controls;
	using Media = System.Windows.Media;
	using Input = System.Windows.Input;
	using ObjectModel = System.Collections.ObjectModel;
	using TextFormatting = System.Windows.Media.TextFormatting;
	using Documents = System.Windows.Documents;
	using Velmelia.Interop.Persona.Data;

	public class GlyphStringReflectedItemWithSymbolPicker : GlyphStringReflectedItem
	{
		public virtual bool CanPick
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_canPick;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (this.m_canPick != value)
				{
					this.m_canPick = value;
					this.OnPropertyChanged("CanPick");
				}
			}
		}

		public virtual Input.ICommand FontChangedCommand
		{
			get
			{
				return this.m_fontChangedCommand;
			}
			set
			{
				if (this.m_fontChangedCommand != value)
				{
					this.m_fontChangedCommand = value;
					this.OnPropertyChanged("FontChangedCommand");
				}
			}
		}

		/// <summary>
		/// Ignored while m_reflected is null. Otherwise the parameter is cast directly, so a value
		/// that is not a FontWrapper throws InvalidCastException before SetFont runs.
		/// </summary>
		protected void OnFontChanged(object @params)
		{
			if (!this.m_reflected.IsNull())
			{
				FontWrapper value = (FontWrapper)@params;
				this.SetFont(value, true);
			}
		}

		private bool m_canPick = false;
		private Input.ICommand m_fontChangedCommand = null;
		private FontWrapper m_font = null;
	}
}
