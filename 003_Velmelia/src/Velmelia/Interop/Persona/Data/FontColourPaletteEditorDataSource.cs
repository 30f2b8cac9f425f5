using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Input;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Data source for the Font Colour Palette editor dialog
	/// </summary>
	public partial class FontColourPaletteEditorDataSource : DataSourceWithReflection
	{
		FontColourPaletteDataSource m_colourPalette;
		ICommand m_command;
		ICommand m_previewCommand;
		ICommand m_cancelCommand;
		readonly NativeCallbackHandle m_callbackHelper;

		/// <summary>
		/// Dispose of internal resources using Try/Finally
		/// </summary>
		/// <param name="disposing">Called by Dispose()</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				try
				{
					ClearSubscribedEvents();
				}
				finally
				{
					try
					{
						// Nested in its own try so a failure here still lets the callback handle
						// be disposed below.
						base.Dispose(true);
					}
					finally
					{
						// Runs in the innermost finally, so the native callback handle is released
						// even if clearing subscriptions or the base dispose throws.
						m_callbackHelper.Dispose();
					}
				}
			}
			else
				base.Dispose(false);
		}

		private void ClearSubscribedEvents()
		{
			// Detaches the native pointer before the commands are dropped, so no callback reaches
			// this object while it is being torn down.
			m_callbackHelper.SetNativePtr(0);
			m_command = null;
			m_cancelCommand = null;
			m_previewCommand = null;
		}

		/// <summary>Colour Palette to operate on.
		/// </summary>
		public virtual FontColourPaletteDataSource ColourPalette
		{
			get { return m_colourPalette; }
			set { SetColourPalette(value, true); }
		}

		/// <summary>Sets the value of the ColourPalette property, optionally from user input.
		/// </summary>
		public void SetColourPalette(FontColourPaletteDataSource value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			// A new palette raises the change notification to the bound interface; an unchanged
			// palette still runs the change handling when it came from user input.
			if (m_colourPalette != value)
			{
				m_colourPalette = value;
				OnColourPaletteChanged(user);
				OnPropertyChanged("ColourPalette");
			}
			else if (user)
				OnColourPaletteChanged(user);
		}

		/// <summary>Command for executing the EndEdit process
		/// </summary>
		public virtual ICommand EndEditCommand
		{
			get { return m_command; }
			set
			{
				// Reference comparison; assigning the same command raises no PropertyChanged.
				if (m_command != value)
				{
					m_command = value;
					OnPropertyChanged("EndEditCommand");
				}
			}
		}

		/// <summary>Command for executing Preview the Font Colour Palette changes.
		/// </summary>
		public virtual ICommand PreviewCommand
		{
			get { return m_previewCommand; }
			set
			{
				if (m_previewCommand != value)
				{
					m_previewCommand = value;
					OnPropertyChanged("PreviewCommand");
				}
			}
		}

		/// <summary>Command for executing Cancel the Font Colour Palette changes.
		/// </summary>
		public virtual ICommand CancelCommand
		{
			get { return m_cancelCommand; }
			set
			{
				if (m_cancelCommand != value)
				{
					m_cancelCommand = value;
					OnPropertyChanged("CancelCommand");
				}
			}
		}
	}
}
