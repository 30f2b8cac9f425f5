/*
 * Exposes a unit-bearing value as a view model item, with its unit type, precision, converter,
 * preview flag and bounds. The Value setter routes through SetValue with user set to true, which
 * records the value and then notifies. Each setter raises its property-changed notification only
 * when the stored value differs, so repeated assignments of the same value raise nothing.
 */
using System;

using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona {
	public class UnitValueRangeReflectedItem : ReflectedItemViewModel
  {
    private UnitValue          m_value           = new UnitValue();
    private UnitType           m_unitType        = UnitType.Pixel;
    /// <summary>
    /// The default precision is 10 to the power -6, which is 0.000001.
    /// </summary>
    private double             m_unitPrecision   = Math.Pow(10, -6);
    private UnitValueConverter m_unitConverter   = null;
    private bool               m_isPreview       = false;
    private bool               m_disallowContinuousSet = false;


    private UnitValue          m_minimum         = new UnitValue();
    private UnitValue          m_maximum         = new UnitValue();
    private RangeCollection    m_ranges          = new RangeCollection();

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
		/// The check compares references, so a different UnitValue instance with equal contents
		/// still counts as a change, while reassigning the same instance does nothing.
		/// OnValueChanged receives the user flag and runs before the Value notification.
		/// </summary>
		public void SetValue(UnitValue value, bool user)
		{
			if (!ReferenceEquals(m_value, value))
			{
				m_value = value;

				OnValueChanged(user);
				OnPropertyChanged("Value");
			}
		}

		public virtual bool IsPreview
    {
      get
      {
        return m_isPreview;
      }
      set
      {
        if (m_isPreview != value)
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
        if (!ReferenceEquals(m_unitConverter, value))
        {
          m_unitConverter = value;
          OnPropertyChanged("UnitConverter");
        }
      }
    }

    /// <summary>
    /// Ranges, Minimum and Maximum have no setters, so callers change them by mutating the returned
    /// instances, which raises no notification from this class.
    /// </summary>
    public virtual RangeCollection Ranges
    {
      get
      {
        return m_ranges;
      }
    }

    public virtual UnitValue Minimum
    {
      get
      {
        return m_minimum;
      }
    }

    public virtual UnitValue Maximum
    {
      get
      {
        return m_maximum;
      }
    }

    private void UpdateRange()
    {
    }
  }

}
