/*
 * Holds a float-valued setting with the same shape as the double version: optional bounds, flags,
 * ranges, presets and an unset state, each raising a property notification on real change. The
 * Value and IsUnset setters pass user true, so the inherited OnValueChanged hook and the unset
 * handling run even on a repeated value. A user unset calls the native UnsetFloatValue before
 * PostSet.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona
{
	public class FloatRangeValue : FloatRangeValueBase
	{
		public virtual float Value
		{
			get
			{
				return m_value;
			}
			set
			{
				// Assigning through the property marks the edit as coming from the user.
				SetValue(value, true);
			}
		}

		public void SetValue(float value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			// Float NaN is never equal to itself, so it always counts as a change. Example: with
			// 1.0f stored, SetValue(1.0f, true) runs only OnValueChanged(true), and SetValue(1.0f,
			// false) is a no-op.
			if (m_value != value)
			{
				m_value = value;
				OnValueChanged(user);
				OnPropertyChanged("Value");
			}
			else if (user)
			{
				OnValueChanged(user);
			}
		}

		public virtual System.Nullable<float> Minimum
		{
			get
			{
				return m_minimum;
			}
			set
			{
				// Boxed comparison: null equals null, and float.Equals treats NaN as equal to NaN,
				// so repeating either value raises no notification.
				if (!object.Equals(m_minimum, value))
				{
					m_minimum = value;
					OnPropertyChanged("Minimum");
				}
			}
		}

		public virtual System.Nullable<float> Maximum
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
		/// A changed flag is stored, then the hook runs, then IsUnset is notified. An unchanged
		/// flag with user true repeats only the hook.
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
			// Both conditions are needed: programmatic updates and setting the flag back to false
			// never touch the native side.
			if (user && IsUnset)
			{
				NativeMethods.UnsetFloatValue(m_reflected.op_MemberSelection());
				// PostSet is handed the current preview flag.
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
				// Tests only for null, so an empty list reports true.
				return m_presets != null;
			}
		}

		private float m_value;

		private bool m_isUnset;

		private System.Nullable<float> m_minimum;

		private System.Nullable<float> m_maximum;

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
