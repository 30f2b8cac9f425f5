/*
 * Turns a FooterMode binding value into Visible when it equals the mode named by the converter
 * parameter, and Collapsed otherwise, so each footer part can show for one mode.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Velmelia.Affinity.UI.Controls
{
    public class FooterModeVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FooterMode valueMode = (FooterMode)value;
            // The parameter is parsed by member name, so a name that is not in FooterMode throws.
            FooterMode parameterMode = (FooterMode)Enum.Parse(typeof(FooterMode), parameter.ToString());
            return valueMode == parameterMode ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// The converter is one-way only.
        /// </summary>
        public object ConvertBack(object value, Type targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
