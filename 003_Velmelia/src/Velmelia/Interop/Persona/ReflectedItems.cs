/*
 * Defines the bindable state behind a unit-aware range control. It covers a text/value pair used
 * for presets, a range item holding the value, limits, slider and stepper settings, presets, ticks
 * and preview state, an optional variant that can be marked unset, and an opacity slider that
 * carries a colour profile. Each setter compares the old and new values and calls
 * OnPropertyChanged with the property's name only when they differ. Value, SelectedPreset,
 * HighlightedPreset and IsUnset go through Set methods that take a user flag and pass it to the
 * matching On…Changed hook; their public setters always pass true.
 */
using Velmelia.Interop.Persona.Units;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Pairs a display string with a UnitValue and serves as the entry type for presets and for the
    /// selected, highlighted and unset items.
    /// </summary>
    public class TextUnitItem
    {
        private string m_text;
        private UnitValue m_value;

        public virtual string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }

        public virtual UnitValue Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        /// <summary>
        /// Leaves Value at the default of UnitValue, so a text-only item carries no value until one
        /// is assigned.
        /// </summary>
        public TextUnitItem(string text)
        {
            m_text = text;
        }

        public TextUnitItem(string text, UnitValue value)
        {
            m_text = text;
            m_value = value;
        }
    }

    public partial class ReflectedUnitRangeItem : ReflectedItemBase
    {
        private UnitType m_unitType;
        private double m_unitPrecision;
        private UnitValueConverter m_unitConverter;
        private UnitValue m_minimum;
        private UnitValue m_maximum;
        private bool m_hasStepper;
        private bool m_hasSlider;
        private UnitValue m_sliderMinimum;
        private UnitValue m_sliderMaximum;
        /// <summary>
        /// Preset entries offered alongside the continuous range; they are replaced as a whole
        /// through PresetItems.
        /// </summary>
        private List<TextUnitItem> m_presetItems;
        protected TextUnitItem m_selectedPreset;
        protected TextUnitItem m_highlightedPreset;
        private DoubleCollection m_ticks;
        /// <summary>
        /// Protected so subclasses can read it or assign it directly, which bypasses SetValue and
        /// all of its notifications.
        /// </summary>
        protected UnitValue m_value;
        /// <summary>
        /// SetValue compares this with IsPreview to decide whether re-applying the same value must
        /// notify again; any set with user false resets it to false.
        /// </summary>
        protected bool m_lastSetWasPreview;
        protected bool m_isPreview;
        protected bool m_disallowContinuousSet;
        protected RangeCollection m_ranges;
        protected TextUnitItem m_unsetItem;

        /// <summary>
        /// The setter treats every assignment as user-driven by passing true to SetValue.
        /// </summary>
        public virtual UnitValue Value
        {
            get
            {
                return m_value;
            }
            set
            {
                SetValue(value, true);
            }
        }

        /// <summary>
        /// A new value is judged by reference identity, so an equal value held in a different
        /// object still counts as a change: it is stored, passed to OnValueChanged with the user
        /// flag, and announced as Value. Setting the same object again raises no property change,
        /// but it still calls OnValueChanged when IsPreview differs from m_lastSetWasPreview. For
        /// example, if the last set was not a preview and IsPreview is now true, the hook runs
        /// again.
        /// </summary>
        public void SetValue(UnitValue value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (!ReferenceEquals(m_value, value))
            {
                m_value = value;
                OnValueChanged(user);
                OnPropertyChanged("Value");
            }
            else
            {
                bool lastSetWasPreview = m_lastSetWasPreview;
                if (IsPreview != lastSetWasPreview)
                {
                    OnValueChanged(user);
                }
            }
            // A programmatic set clears the preview marker, so a later same-object set made while
            // IsPreview is false does not reach OnValueChanged.
            if (!user)
            {
                m_lastSetWasPreview = false;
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
                // Boxes both bools and compares them with Equals. A boxed bool is never null, so
                // the null branch is not taken and equality is by value; for example, assigning
                // true over true raises nothing.
                byte isEqual;
                object objA = value;
                object objectB = m_isPreview;
                if (objectB == null)
                {
                    byte b = (objA == null) ? (byte)1 : (byte)0;
                    isEqual = b;
                }
                else
                {
                    bool equals = objectB.Equals(objA);
                    isEqual = (equals ? (byte)1 : (byte)0);
                }
                if (isEqual == 0)
                {
                    m_isPreview = value;
                    OnPropertyChanged("IsPreview");
                }
            }
        }

        public virtual UnitType UnitType
        {
            get
            {
                return m_unitType;
            }
            set
            {
                if (m_unitType != value)
                {
                    m_unitType = value;
                    OnPropertyChanged("UnitType");
                }
            }
        }

        public virtual double Precision
        {
            get
            {
                return m_unitPrecision;
            }
            set
            {
                if (m_unitPrecision != value)
                {
                    m_unitPrecision = value;
                    OnPropertyChanged("Precision");
                }
            }
        }

        public virtual UnitValueConverter UnitConverter
        {
            get
            {
                return m_unitConverter;
            }
            set
            {
                // Null-aware equality: null over null raises nothing; otherwise the current
                // converter's Equals decides, so a converter that reports itself equal to the new
                // one is not replaced.
                byte isEqual;
                object objA = m_unitConverter;
                object objB = value;
                if (objA == null)
                {
                    byte b = (objB == null) ? (byte)1 : (byte)0;
                    isEqual = b;
                }
                else
                {
                    bool equals = objA.Equals(objB);
                    isEqual = (equals ? (byte)1 : (byte)0);
                }
                if (isEqual == 0)
                {
                    m_unitConverter = value;
                    OnPropertyChanged("UnitConverter");
                }
            }
        }

        /// <summary>
        /// Has no setter; only this class and its subclasses, through the protected m_ranges field,
        /// can replace the collection.
        /// </summary>
        public virtual RangeCollection Ranges
        {
            get
            {
                return m_ranges;
            }
        }

        /// <summary>
        /// Compares by reference identity, like Value: a distinct object with equal contents still
        /// replaces the old limit and raises Minimum. Maximum, SliderMinimum and SliderMaximum
        /// follow the same rule.
        /// </summary>
        public virtual UnitValue Minimum
        {
            get
            {
                return m_minimum;
            }
            set
            {
                if (!ReferenceEquals(m_minimum, value))
                {
                    m_minimum = value;
                    OnPropertyChanged("Minimum");
                }
            }
        }

        public virtual UnitValue Maximum
        {
            get
            {
                return m_maximum;
            }
            set
            {
                if (!ReferenceEquals(m_maximum, value))
                {
                    m_maximum = value;
                    OnPropertyChanged("Maximum");
                }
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
                if (m_hasStepper != value)
                {
                    m_hasStepper = value;
                    OnPropertyChanged("HasStepper");
                }
            }
        }

        public virtual bool HasSlider
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_hasSlider;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_hasSlider != value)
                {
                    m_hasSlider = value;
                    OnPropertyChanged("HasSlider");
                }
            }
        }

        /// <summary>
        /// Set independently of Minimum and Maximum; none of these setters checks the ordering of
        /// the limits against one another.
        /// </summary>
        public virtual UnitValue SliderMinimum
        {
            get
            {
                return m_sliderMinimum;
            }
            set
            {
                if (!ReferenceEquals(m_sliderMinimum, value))
                {
                    m_sliderMinimum = value;
                    OnPropertyChanged("SliderMinimum");
                }
            }
        }

        public virtual UnitValue SliderMaximum
        {
            get
            {
                return m_sliderMaximum;
            }
            set
            {
                if (!ReferenceEquals(m_sliderMaximum, value))
                {
                    m_sliderMaximum = value;
                    OnPropertyChanged("SliderMaximum");
                }
            }
        }

        public virtual List<TextUnitItem> PresetItems
        {
            get
            {
                return m_presetItems;
            }
            set
            {
                // Compares list references, so changing the current list in place and assigning it
                // back raises no PresetItems change.
                if (m_presetItems != value)
                {
                    m_presetItems = value;
                    OnPropertyChanged("PresetItems");
                }
            }
        }

        public virtual TextUnitItem SelectedPreset
        {
            get
            {
                return m_selectedPreset;
            }
            set
            {
                SetSelectedPreset(value, true);
            }
        }

        /// <summary>
        /// Stores the preset and calls OnSelectedPresetChanged with the user flag before raising
        /// SelectedPreset, so the hook runs first. TextUnitItem defines no equality operator, so
        /// only a different instance counts as a change.
        /// </summary>
        public void SetSelectedPreset(TextUnitItem value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (m_selectedPreset != value)
            {
                m_selectedPreset = value;
                OnSelectedPresetChanged(user);
                OnPropertyChanged("SelectedPreset");
            }
        }

        /// <summary>
        /// Empty overridable hook that receives whether the selection change came from the user; a
        /// programmatic SetSelectedPreset(item, false) passes false here.
        /// </summary>
        protected virtual void OnSelectedPresetChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {

        }

        public virtual TextUnitItem HighlightedPreset
        {
            get
            {
                return m_highlightedPreset;
            }
            set
            {
                SetHighlightedPreset(value, true);
            }
        }

        /// <summary>
        /// Follows the same order as SetSelectedPreset: the hook runs with the user flag before
        /// HighlightedPreset is raised, and only a different instance triggers either.
        /// </summary>
        public void SetHighlightedPreset(TextUnitItem value, [MarshalAs(UnmanagedType.U1)] bool user)
        {
            if (m_highlightedPreset != value)
            {
                m_highlightedPreset = value;
                OnHighlightedPresetChanged(user);
                OnPropertyChanged("HighlightedPreset");
            }
        }

        public virtual DoubleCollection Ticks
        {
            get
            {
                return m_ticks;
            }
            set
            {
                // Assigning the same collection instance again raises nothing.
                if (m_ticks != value)
                {
                    m_ticks = value;
                    OnPropertyChanged("Ticks");
                }
            }
        }
    }

    public partial class ReflectedOptionalUnitRangeItem : ReflectedUnitRangeItem
    {
        /// <summary>
        /// Backing fields for IsUnset and for the text shown while the item is unset.
        /// </summary>
        private bool m_isUnset;
        private string m_unsetString;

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
        /// Unlike the other Set methods, a user set with an unchanged value still calls
        /// OnIsUnsetChanged, only without raising IsUnset. For example, with IsUnset already true,
        /// SetIsUnset(true, true) reaches the hook, while SetIsUnset(true, false) does nothing.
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

        public virtual string UnsetString
        {
            get
            {
                return m_unsetString;
            }
            set
            {
                // String Equals through object compares characters ordinally; null over null
                // raises nothing, and any string assigned over null raises UnsetString.
                byte isEqual;
                object objA = m_unsetString;
                object objB = value;
                if (objA == null)
                {
                    byte b = (objB == null) ? (byte)1 : (byte)0;
                    isEqual = b;
                }
                else
                {
                    bool equals = objA.Equals(objB);
                    isEqual = (equals ? (byte)1 : (byte)0);
                }
                if (isEqual == 0)
                {
                    m_unsetString = value;
                    OnPropertyChanged("UnsetString");
                }
            }
        }
    }

    /// <summary>
    /// Adds a colour profile to a slider item and raises ColourProfile only when the new profile
    /// differs from the current one.
    /// </summary>
    public class OpacitySliderReflectedItem : SliderReflectedItem
    {
        private UserInterface.ColourProfiles m_colourProfile;

        public virtual UserInterface.ColourProfiles ColourProfile
        {
            get
            {
                return m_colourProfile;
            }
            set
            {
                if (m_colourProfile != value)
                {
                    m_colourProfile = value;
                    OnPropertyChanged("ColourProfile");
                }
            }
        }
    }
}
