/*
 * Holds a font colour palette data source and three command slots for a bindable item, raising a
 * change notification from each setter only when the stored value actually changes. OnContinue and
 * OnEnd pass their argument on to SetValue as a palette, with true and false respectively.
 * Disposing the item with disposing true also disposes the held palette.
 */
using System;
using System.Windows.Input;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
	public partial class FontColourPaletteReflectedItem : ViewModelBase
	{
		private FontColourPaletteDataSource m_colourPalette;
		private ICommand m_command;
		private ICommand m_previewCommand;
		private ICommand m_cancelCommand;
		/// <summary>
		/// The field is nulled after disposal, so a second call finds null and does not dispose the
		/// same palette twice.
		/// </summary>
		private void ReleaseColourPalette()
		{
			FontColourPaletteDataSource colourPalette = m_colourPalette;
			if (colourPalette != null)
			{
				((IDisposable)colourPalette).Dispose();
			}
			m_colourPalette = null;
		}
		public virtual FontColourPaletteDataSource ColourPalette
		{
			get
			{
				return m_colourPalette;
			}
			set
			{
				SetColourPalette(value, true);
			}
		}
		/// <summary>
		/// If the same palette is set again with user true, OnColourPaletteChanged still runs but
		/// no property-changed event is raised; with user false, nothing happens.
		/// </summary>
		public void SetColourPalette(FontColourPaletteDataSource value, bool user)
		{
			if (m_colourPalette != value)
			{
				m_colourPalette = value;
				OnColourPaletteChanged(user);
				OnPropertyChanged(@"ColourPalette");
			}
			else if (user)
			{
				OnColourPaletteChanged(user);
			}
		}
		private void OnColourPaletteChanged(bool user)
		{
		}
		public virtual ICommand EndEditCommand
		{
			get
			{
				return m_command;
			}
			set
			{
				if (m_command != value)
				{
					m_command = value;
					OnPropertyChanged(@"EndEditCommand");
				}
			}
		}
		public virtual ICommand PreviewCommand
		{
			get
			{
				return m_previewCommand;
			}
			set
			{
				if (m_previewCommand != value)
				{
					m_previewCommand = value;
					OnPropertyChanged(@"PreviewCommand");
				}
			}
		}
		public virtual ICommand CancelCommand
		{
			get
			{
				return m_cancelCommand;
			}
			set
			{
				if (m_cancelCommand != value)
				{
					m_cancelCommand = value;
					OnPropertyChanged(@"CancelCommand");
				}
			}
		}
		protected void OnContinue(object @object)
		{
			// The as cast yields null for an argument of any other type, so SetValue then receives
			// null.
			SetValue(@object as FontColourPaletteDataSource, true);
		}
		protected void OnEnd(object @object)
		{
			SetValue(@object as FontColourPaletteDataSource, false);
		}
		/// <summary>
		/// The finally block makes base.Dispose(true) run even if disposing the palette throws;
		/// when disposing is false, the palette is left untouched.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseColourPalette();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
