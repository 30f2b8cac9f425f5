using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Velmelia.Windows.UI.Media
{
    /// <summary>
    /// Puts the second and later values into the first, a message with numbered insertion points:
    /// %1 takes the second value, %2 the third, and so on. A missing value leaves its insertion
    /// point empty; a message that is not there gives an empty string.
    /// </summary>
    public class StringSubstitutionConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length == 0 || !(values[0] is string message))
            {
                return string.Empty;
            }
            // From the highest number down, so %1 does not take the start of %10.
            for (int i = values.Length - 1; i >= 1; i--)
            {
                object value = values[i];
                string text = value == null || value == DependencyProperty.UnsetValue
                    ? string.Empty
                    : System.Convert.ToString(value, culture);
                message = message.Replace("%" + i.ToString(CultureInfo.InvariantCulture), text);
            }
            return message;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
