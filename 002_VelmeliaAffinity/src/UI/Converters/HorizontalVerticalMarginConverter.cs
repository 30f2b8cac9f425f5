using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Converters
{
    /// <summary>
    /// Makes a margin from two values: the first is the left and right size, the second the top and
    /// bottom size. A value that is not a number counts as 0.
    /// </summary>
    public class HorizontalVerticalMarginConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double horizontal = values.Length > 0 ? ToDouble(values[0]) : 0;
            double vertical = values.Length > 1 ? ToDouble(values[1]) : 0;
            return new Thickness(horizontal, vertical, horizontal, vertical);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static double ToDouble(object value)
        {
            // Binding Source="0" hands over the string "0", so strings are parsed as well.
            if (value is IConvertible && !(value is bool) &&
                double.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out double result))
            {
                return result;
            }
            return 0;
        }
    }
}
