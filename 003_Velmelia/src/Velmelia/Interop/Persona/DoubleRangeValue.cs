/*
 * Holds a double-valued setting together with optional bounds, display flags, a range collection,
 * presets and an unset state, and raises a named property notification only when a stored field
 * actually changes. The Value and IsUnset setters go through SetValue and SetIsUnset with user set
 * to true. With user true, the inherited OnValueChanged hook runs even when the value is
 * unchanged. A user action that marks the value unset also calls the native UnsetDoubleValue and
 * then PostSet.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona
{
	public class DoubleRangeValue : DoubleRangeValueBase
	{
		public virtual double Value
		{
			get
			{
				return m_value;
			}
			set
			{
				// Property assignment always counts as a user edit. SetValue(v, false) is the path
				// that skips the hook when nothing changed.
				SetValue(value, true);
			}
		}

		public void SetValue(double value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			// NaN never compares equal here, so assigning NaN always takes this branch. Example:
			// with 2.5 stored, SetValue(2.5, false) does nothing, while SetValue(2.5, true) calls
			// OnValueChanged(true) but raises no Value notification.
			if (m_value != value)
			{
				// The field is stored before the hook and the notification run, so both see the
				// new value.
				m_value = value;
				OnValueChanged(user);
				OnPropertyChanged("Value");
			}
			else if (user)
			{
				OnValueChanged(user);
			}
		}

		public virtual System.Nullable<double> Minimum
		{
			get
			{
				return m_minimum;
			}
			set
			{
				// object.Equals treats two nulls as equal, so clearing a bound that is already
				// null raises nothing.
				if (!object.Equals(m_minimum, value))
				{
					m_minimum = value;
					OnPropertyChanged("Minimum");
				}
			}
		}

		public virtual System.Nullable<double> Maximum
		{
			get
			{
				return m_maximum;
			}
			set
			{
				if (!object.Equals(m_maximum, value))
				{
					m_maximum = value;
					OnPropertyChanged("Maximum");
				}
			}
		}

		public virtual bool IsPreview
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_isPreview;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!object.Equals(m_isPreview, value))
				{
					m_isPreview = value;
					OnPropertyChanged("IsPreview");
				}
			}
		}

		public virtual Velmelia.Interop.Persona.Units.RangeCollection Ranges
		{
			get
			{
				return m_ranges;
			}
		}

		public virtual IList Presets
		{
			get
			{
				return m_presets;
			}
		}

		public virtual bool HasStepper
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_hasStepper;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!object.Equals(m_hasStepper, value))
				{
					m_hasStepper = value;
					OnPropertyChanged("HasStepper");
				}
			}
		}

		public virtual bool HasNoMaximum
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_hasNoMaximum;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!object.Equals(m_hasNoMaximum, value))
				{
					m_hasNoMaximum = value;
					OnPropertyChanged("HasNoMaximum");
				}
			}
		}

		public virtual bool HasNoMinimum
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_hasNoMinimum;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!object.Equals(m_hasNoMinimum, value))
				{
					m_hasNoMinimum = value;
					OnPropertyChanged("HasNoMinimum");
				}
			}
		}

		public virtual bool IsUnset
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_isUnset;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				SetIsUnset(value, true);
			}
		}

		/// <summary>
		/// Same rule as SetValue: a real change stores the flag, runs the hook and notifies, while
		/// an unchanged flag with user true reruns only the hook.
		/// </summary>
		public void SetIsUnset([MarshalAs(UnmanagedType.U1)] bool value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			if (m_isUnset != value)
			{
				m_isUnset = value;
				OnIsUnsetChanged(user);
				OnPropertyChanged("IsUnset");
			}
			else if (user)
			{
				OnIsUnsetChanged(user);
			}
		}

		private unsafe void OnIsUnsetChanged([MarshalAs(UnmanagedType.U1)] bool user)
		{
			// Only a user action that leaves the value unset reaches the native call. Clearing the
			// flag, or any call with user false, does nothing here. PostSet receives the current
			// preview flag.
			if (user && IsUnset)
			{
				NativeMethods.UnsetDoubleValue(m_reflected.op_MemberSelection());
				PostSet(m_isPreview);
			}
		}

		public virtual string UnsetString
		{
			get
			{
				return m_unsetString;
			}
		}

		public bool HasPresets
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// An empty but non-null list still reports true.
				return m_presets != null;
			}
		}

		private double m_value;

		private bool m_isUnset;

		private System.Nullable<double> m_minimum;

		private System.Nullable<double> m_maximum;

		private bool m_isPreview;

		private bool m_disallowContinuousSet;

		private bool m_hasStepper;

		private bool m_hasNoMaximum;

		private bool m_hasNoMinimum;

		private Velmelia.Interop.Persona.Units.RangeCollection m_ranges;

		private IList m_presets;

		private string m_unsetString;
	}
}
