/*
 * Converts between a fraction held as a nullable double and a percentage UnitValue, multiplying by
 * Scale in one direction and dividing in the other.
 */
using Velmelia.Interop.Persona.Units;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Units
{
    public class PercentageToUnitValueConverter
            : IValueConverter
    {
        public double Scale { get; set; }
        public PercentageToUnitValueConverter()
        {
            // With the default of 100, 0.25 becomes 25 percent and converts back to 0.25.
            Scale = 100;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A boxed value that is neither a double nor null makes this cast throw.
            double? d = (double?)value;

            if (d.HasValue)
                return new UnitValue(d.Value * Scale, UnitType.Percentage);
            else
                return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            UnitValue unit = (UnitValue)value;

            // A null or non-percentage unit yields null instead of a number.
            if (unit != null && unit.UnitType == UnitType.Percentage)
                return unit.Value / Scale;
            else
                return null;
        }
    }
}
