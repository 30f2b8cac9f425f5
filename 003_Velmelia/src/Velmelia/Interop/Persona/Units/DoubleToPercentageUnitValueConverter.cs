/*
 * Converts between a plain fraction and a percentage UnitValue for WPF bindings, scaling by 100
 * one way and dividing by 100 back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;


namespace Velmelia.Interop.Persona.Units
{
  /// <summary>
  /// Convert a double into a UnitValue with percentage unit.
  /// </summary>
  public class DoubleToPercentageUnitValueConverter : IValueConverter
  {
    //**********************************************************************************************
    public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      UnitValue retVal = new UnitValue(System.Convert.ToDouble(value) * 100.0, UnitType.Percentage);
      
      GC.KeepAlive(this);

      return retVal;
    }

    //**********************************************************************************************
    public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // The unit of the incoming value is not read, so a UnitValue of 25 gives 0.25 whatever its
      // unit; input that is not a UnitValue makes the cast throw.
      object retVal = ((UnitValue)value).Value / 100.0;
      
      GC.KeepAlive(this);

      return retVal;
    }
  }
}
