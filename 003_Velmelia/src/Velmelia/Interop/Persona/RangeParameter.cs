using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Numeric setting with optional limits, presets and an "unset" state; a user's unset request
    /// is passed to the native node through SetCPersonaSpinButtonValue.
    /// </summary>
    public class RangeParameter : ParameterBase
    {
        /// <summary>
        /// Takes the native node pointer (m_reflected.Self) and is called only when the user puts
        /// the value into the unset state.
        /// </summary>
        [DllImport(DllDependencyConstants.Persona_Dll, CallingConvention = CallingConvention.Cdecl)]
        private static extern int SetCPersonaSpinButtonValue(IntPtr node);

        public virtual int Value
        {
            get => m_value;
            set => SetValue(value, true);
        }

        private int m_value;

        /// <summary>
        /// user is true for changes made in the UI and false for values that came from the node. A
        /// user edit notifies even if the value has not changed, so the node still gets the call; a
        /// node update with the same value does nothing.
        /// </summary>
        public void SetValue(int value, bool user)
        {
            if (m_value != value)
            {
                m_value = value;
                OnValueChanged(user);
                OnPropertyChanged(nameof(Value));
            }
            // Make sure we send a proper call to the node if the user sets the same value.
            else if (user)
                OnValueChanged(user);
        }


        public virtual RangeCollection Ranges => m_ranges;

        private RangeCollection m_ranges;

        public virtual IList Presets => m_presets;

        private IList m_presets;

        public virtual int? Minimum
        {
            get => m_minimum;
            // A change counts when exactly one side is null or both are set but differ. Null to
            // null and 5 to 5 raise no PropertyChanged; null to 5 or 5 to 7 do.
            set
            {
                // If either of these values are null, then we need to set.
                // Use an if statement to avoid evaluation when the fields are null.
                if (m_minimum is null ^ value is null || m_minimum?.Equals(value) == false)
                {
                    m_minimum = value;
                    OnPropertyChanged(nameof(Minimum));
                }
            }
        }

        private int? m_minimum;

        public virtual int? Maximum
        {
            get => m_maximum;
            // Same change test as Minimum: exactly one side null, or two different values.
            set
            {
                // If either of these values are null, then we need to set.
                // Use an if statement to avoid evaluation when the fields are null.
                if (m_maximum is null ^ value is null || m_maximum?.Equals(value) == false)
                {
                    m_maximum = value;
                    OnPropertyChanged(nameof(Maximum));
                }
            }
        }

        private int? m_maximum;

        public virtual bool IsPreview
        {
            get => m_isPreview;
            set
            {
                if (m_isPreview != value)
                {
                    m_isPreview = value;
                    OnPropertyChanged(nameof(IsPreview));
                }
            }
        }

        private bool m_isPreview;

        private bool m_disallowContinuousSet;

        public virtual bool HasStepper
        {
            get => m_hasStepper;
            set
            {
                if (m_hasStepper != value)
                {
                    m_hasStepper = value;
                    OnPropertyChanged(nameof(HasStepper));
                }
            }
        }

        private bool m_hasStepper;

        public virtual bool HasNoMaximum
        {
            get => m_hasNoMaximum;
            set
            {
                if (m_hasNoMaximum != value)
                {
                    m_hasNoMaximum = value;
                    OnPropertyChanged(nameof(HasNoMaximum));
                }
            }
        }

        private bool m_hasNoMaximum = false;

        public virtual bool HasNoMinimum
        {
            get => m_hasNoMinimum;
            set
            {
                if (m_hasNoMinimum != value)
                {
                    m_hasNoMinimum = value;
                    OnPropertyChanged(nameof(HasNoMinimum));
                }
            }
        }

        private bool m_hasNoMinimum = false;


        /// <summary>
        /// Setting this from a binding counts as a user action, so it always reaches
        /// OnIsUnsetChanged, even when the value is unchanged.
        /// </summary>
        public virtual bool IsUnset
        {
            get => m_isUnset;
            set => SetIsUnset(value, true);
        }

        private bool m_isUnset = false;

        /// <summary>
        /// Same pattern as SetValue: the node is notified before PropertyChanged, and a repeated
        /// user request still notifies.
        /// </summary>
        public void SetIsUnset(bool value, bool user)
        {
            if (m_isUnset != value)
            {
                m_isUnset = value;
                OnIsUnsetChanged(user);
                OnPropertyChanged(nameof(IsUnset));
            }
            // Make sure we send a proper call to the node if the user sets the same value.
            else if (user)
                OnIsUnsetChanged(user);
        }

        /// <summary>
        /// Only a user turning unset on reaches the node. Clearing unset or a change coming from
        /// the node sends nothing back.
        /// </summary>
        private void OnIsUnsetChanged(bool user)
        {
            // Notify the node to update its value
            if (user && IsUnset)
            {
                SetCPersonaSpinButtonValue(m_reflected.Self);
                // The preview flag is passed so the set follows the same preview or commit path as
                // the control.
                PostSet(m_isPreview);
            }
        }

        public virtual string UnsetString => m_unsetString;
        private string m_unsetString;

        /// <summary>
        /// Presets count as present only when the list exists, so an empty, non-null list still
        /// reports true.
        /// </summary>
        public bool HasPresets => m_presets != null;

    }
}
