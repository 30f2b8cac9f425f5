using System;
using System.Globalization;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Converters
{
    /// <summary>
    /// Negates a bool both ways, so a two-way binding writes the negated value back. A value that is
    /// not a bool converts to false.
    /// </summary>
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }
}
