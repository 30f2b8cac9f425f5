/*
 * Raises a width to at least 20 for one-way bindings: 12.5 becomes 20, 300 stays 300, and a value
 * that is not a double yields null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Controls
{
	class WidthToMaxSideLengthConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is double)
			{
				double d = (double)value;
				return d <= 20 ? 20d : d;
			}
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
