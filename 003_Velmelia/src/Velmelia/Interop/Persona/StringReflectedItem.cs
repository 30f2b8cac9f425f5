using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona
{
	//--------------------------------------------------------------------
	/// <summary>
	/// This class represents a string property that is reflected out to
	/// data binding for editing or displaying.
	/// </summary>
	public class StringReflectedItem : ReflectedItemBase5
	{
		//----------------------------------------------------------------
		#region Public accessors
		//----------------------------------------------------------------
		/// <summary>
		/// The actual string value of the reflected object.
		/// </summary>
		private string m_value = null;
		public virtual string Value
		{
			get { return m_value; }
			set
			{
				// Binding writes go through here and are always treated as user actions; code that
				// must avoid that path should call SetValue with user set to false.
				SetValue(value, true);
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Set the value from code (not due to the user changing it) allowing for suppression
		/// of undo experiences.
		/// <param name="value">The value to set.</param>
		/// <param name="user">True if the value is from a user action.</param>
		/// </summary>
		public void SetValue(string value, [MarshalAs(UnmanagedType.U1)]bool user)
		{
			// String inequality here compares contents, so assigning an equal string from a
			// different instance raises no property notification.
			if (m_value != value)
			{
				m_value = value;
				// OnValueChanged runs before the property notification, so handlers see the new
				// value already stored when they react.
				OnValueChanged(user);
				OnPropertyChanged("Value");
			}
			else if (user)
			{
				// A user action that re-enters the current value still calls OnValueChanged, so
				// user-driven handling happens even when nothing changed; code-driven sets of an
				// equal value do nothing at all.
				OnValueChanged(user);
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Text has been modified and the value should be changed, if applicable.
		/// </summary>
		private DelegateCommand m_textChangedCommand = null;
		public virtual DelegateCommand TextChangedCommand
		{
			get { return m_textChangedCommand; }
			set
			{
				if (m_textChangedCommand != value)
				{
					m_textChangedCommand = value;
					OnPropertyChanged("TextChangedCommand");
				}
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Increment the value
		/// </summary>
		private ICommand m_incrementCommand = null;
		/// <summary>
		/// No setter exists and the field starts null, so the command stays null unless assigned
		/// inside this class or set through the field.
		/// </summary>
		public virtual ICommand IncrementCommand
		{
			get { return m_incrementCommand; }
		}

		//---------------------------------------------------------------
		/// <summary>
		/// Decrement the value
		/// </summary>
		private ICommand m_decrementCommand = null;
		public virtual ICommand DecrementCommand
		{
			get { return m_decrementCommand; }
		}

		//----------------------------------------------------------------
		/// <summary>
		/// If true, the value should be displayed multi-line.
		/// </summary>
		private bool m_isMultiLine = false;
		public virtual bool IsMultiLine
		{
			get { return m_isMultiLine; }
			set
			{
				if (m_isMultiLine != value)
				{
					m_isMultiLine = value;
					OnPropertyChanged("IsMultiLine");
				}
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// If set, overrides the std text field. Use carefully since this is
		/// really only to support the strange case where the field is both editable
		/// and displayed using rich text at the same time.
		/// </summary>
		private string m_displayString = null;
		/// <summary>
		/// Only takes effect together with UseDisplayString; setting one without the other leaves
		/// the displayed text unchanged.
		/// </summary>
		public virtual string DisplayString
		{
			get { return m_displayString; }
			set
			{
				if (m_displayString != value)
				{
					m_displayString = value;
					OnPropertyChanged("DisplayString");
				}
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// True if the display string should be used.
		/// </summary>
		private bool m_useDisplayString = false;
		public virtual bool UseDisplayString
		{
			get { return m_useDisplayString; }
			set
			{
				if (m_useDisplayString != value)
				{
					m_useDisplayString = value;
					OnPropertyChanged("UseDisplayString");
				}
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Should the stepper UI be displayed next to the value?
		/// </summary>
		private bool m_hasStepper = false;
		public virtual bool HasStepper
		{
			get { return m_hasStepper; }
			set
			{
				if (m_hasStepper != value)
				{
					m_hasStepper = value;
					OnPropertyChanged("HasStepper");
				}
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Placeholder text if any should be displayed for this option. Default is null.
		/// </summary>
		private string m_placeholderText = null;
		public virtual string PlaceholderText
		{
			get { return m_placeholderText; }
			set
			{
				if(m_placeholderText != value)
				{
					m_placeholderText = value;
					OnPropertyChanged("PlaceholderText");
				}
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Should Live updates of these properties be disabled? Default is false.
		/// </summary>
		private bool m_suppressLiveUpdate = false;
		public virtual bool SuppressLiveUpdate
		{
			get { return m_suppressLiveUpdate; }
			set
			{
				if(m_suppressLiveUpdate != value)
				{
					m_suppressLiveUpdate = value;
					OnPropertyChanged("SuppressLiveUpdate");
				}
			}
		}

		//----------------------------------------------------------------
		// If set, the maximum length of the string that is accepted.
		// If set to zero, no maximum length is enforced.
		private int m_maxLength = 0;
		/// <summary>
		/// Zero means no limit; a negative value is stored as given because the setter does no
		/// range check.
		/// </summary>
		public virtual int MaxLength
		{
			get { return m_maxLength; }
			set
			{
				if (m_maxLength != value)
				{
					m_maxLength = value;
					OnPropertyChanged("MaxLength");
				}
			}
		}

		#endregion

		//----------------------------------------------------------------
		#region Protected properties
		//----------------------------------------------------------------
		/// <summary>
		/// Boolean that can be used to track when we are in the middle of
		/// doing an update of the related object so we don't let the view
		/// propagate new changes back to this while we are resetting it.
		/// </summary>
		protected bool m_inUpdate = false;
		#endregion
	}
}
