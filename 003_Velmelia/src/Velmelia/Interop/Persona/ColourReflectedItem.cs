/*
 * Holds a colour and a fill for a bindable colour editor item, with flags and commands that each
 * raise change notification only when the stored value actually differs. Colour changes go through
 * SetColour, which calls the overridable OnColourChanged hook before notifying, so subclasses can
 * react first. An edit runs as OnBegin, then any number of OnContinue calls, then OnEnd. When
 * HideTool is set, begin hides the current document view's tool and end shows it again. Disposal
 * releases the colour profile and fill before the base class cleans up.
 */
using System;
using System.Windows.Input;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona
{
	public partial class ColourReflectedItem : NotifyingObject2
	{
#pragma warning disable 1591
		/// <summary>
		/// Subclasses can also write this field directly, and doing so bypasses OnColourChanged and
		/// the property notification.
		/// </summary>
		protected Colour  m_colour;
		private   IFillDataSource m_fill;
		private bool m_allowNone;
		private bool m_hideTool;
		private bool m_allowOpacity;
		private ICommand m_begincommand;
		private ICommand m_command;
		private ICommand m_previewCommand;
		private ICommand m_cancelCommand;
		private bool m_isPreview;
#pragma warning restore 1591

		public virtual Colour Colour
		{set{SetColour(value, true);}get{return m_colour;}}

		/// <summary>
		/// The user flag is passed through to OnColourChanged, and the Colour setter always passes
		/// true; nothing happens when the new value equals the current one.
		/// </summary>
		public void SetColour(Colour value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool user)
		{
			if (m_colour != value)
			{
				m_colour = value;
				// Runs before the property notification so that overrides, such as the check-state
				// sync in the tag item, finish before listeners read Colour.
				this.OnColourChanged(user);
				this.OnPropertyChanged("Colour");
			}
		}

		public virtual IFillDataSource Fill
		{set{SetFill(value, true);}get{return m_fill;}}

		/// <summary>
		/// Replaces the fill only when it differs and raises the Fill notification; unlike
		/// SetColour it calls no change hook.
		/// </summary>
		public void SetFill(IFillDataSource value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool user)
		{
			if (m_fill != value)
			{
				m_fill = value;
				this.OnPropertyChanged("Fill");
			}
		}

		private void OnFillChanged([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool user)
		{
		}

	
		private ColourProfiles m_colourProfile;
		public virtual ColourProfiles ColourProfile
		{set{if (m_colourProfile != value){m_colourProfile = value; OnPropertyChanged("ColourProfile");}}get{return m_colourProfile;}}

		/// <summary>
		/// Disposes the profile and the fill if they implement IDisposable, then clears the fields
		/// directly so no property notifications are raised during teardown.
		/// </summary>
		private void ReleaseResources()
		{
			System.IDisposable disposable = m_colourProfile as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			m_colourProfile = null;
			disposable = (m_fill as IDisposable);
			if (disposable != null)
			{
				disposable.Dispose();
			}
			m_fill = null;
		}

		/// <summary>
		/// MarshalAs U1 marshals these flags as single-byte booleans across interop.
		/// </summary>
		public virtual bool AllowNone
		{[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get{return m_allowNone;}[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]set{if (m_allowNone != value){m_allowNone = value; OnPropertyChanged("AllowNone");}}}
		public virtual bool HideTool
		{[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get{return m_hideTool;}[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]set{if (m_hideTool != value){m_hideTool = value; OnPropertyChanged("HideTool");}}}
		public virtual bool AllowOpacity
		{[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get{return m_allowOpacity;}[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]set{if (m_allowOpacity != value){m_allowOpacity = value; OnPropertyChanged("AllowOpacity");}}}
		public virtual bool IsPreview
		{[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get{return m_isPreview;}[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]set{if (!m_isPreview.Equals(value)){m_isPreview = value; OnPropertyChanged("IsPreview");}}}

		public virtual ICommand BeginCommand
		{set{if (m_begincommand != value){m_begincommand = value; OnPropertyChanged("BeginCommand");}}get{return m_begincommand;}}
		public virtual ICommand Command
		{set{if (m_command != value){m_command = value; OnPropertyChanged("Command");}}get{return m_command;}}

		public virtual ICommand PreviewCommand
		{set{if (m_previewCommand != value){m_previewCommand = value; OnPropertyChanged("PreviewCommand");}}get{return m_previewCommand;}}

		public virtual ICommand CancelCommand
		{set{if (m_cancelCommand != value){m_cancelCommand = value; OnPropertyChanged("CancelCommand");}}get{return m_cancelCommand;}}

		protected virtual void OnBegin(object @object)
		{
			if (this.HideTool)
			{
				IDocumentView viewCurrent =(Application.Current.GetService<IDocumentViewService>()  as IDocumentViewService).CurrentView;
				if (viewCurrent != null)
				{
					viewCurrent.HideTool();
				}
			}

			// Keeps this object reachable until here so it cannot be finalized while the view
			// calls above run.
			GC.KeepAlive(this);
		}


		protected virtual void OnContinue(object @object)
		{
	
			// Applies the fill's value with true while an edit is in progress; OnEnd repeats the
			// step with false.
			this.SetValueFromFill(true);
		}

		protected virtual void OnEnd(object @object)
		{
			// Applies the final value before the tool is shown again.
			this.SetValueFromFill(false);

			if (this.HideTool)
			{
				IDocumentView viewCurrent =(Application.Current.GetService<IDocumentViewService>()  as IDocumentViewService).CurrentView;
				if (viewCurrent != null)
				{
					viewCurrent.ShowTool();
				}
			}

			GC.KeepAlive(this);
		}
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// When disposing is true, owned resources are released first, and the finally block
			// still runs base cleanup if that throws; finalizer-driven calls skip the release and
			// go straight to the base.
			if (disposing)
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			else
				base.Dispose(false);
		}
	}
}
