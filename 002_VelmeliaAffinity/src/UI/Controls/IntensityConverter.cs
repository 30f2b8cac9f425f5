/*
 * Shows a positive double as its base-2 logarithm in a percentage UnitValue, and converts back by
 * raising 2 to the unit's value.
 */
using Velmelia.Interop.Persona.Units;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Controls
{
    public class IntensityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			double dvalue = (double)value;
			// For example, 4 becomes 2 and 0.5 becomes -1, and ConvertBack turns 2 back into 4.
			dvalue = Math.Log(dvalue, 2);
			return new UnitValue(dvalue, UnitType.Percentage);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
            UnitValue uValue = (UnitValue)value;
            double pow = Math.Pow(2, uValue.Value);
			return pow;
		}
	}
}
