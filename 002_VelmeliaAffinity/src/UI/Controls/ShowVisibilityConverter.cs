/*
 * Multi-binding converter that gives Visible only when the first value is true and the second is
 * false. An unset value counts as false, and the result is Hidden in every other case.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Controls
{
    public class ShowVisibilityConverter : IMultiValueConverter
    {
        /// <summary>
        /// Reads values[0] and values[1], so the binding must supply at least two values.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool nonMemberOwner = false;
            bool showNonMemberNews = false;

            if (values[0] != DependencyProperty.UnsetValue)
            {
                nonMemberOwner = System.Convert.ToBoolean(values[0]);
            }

            if (values[1] != DependencyProperty.UnsetValue)
            {
                showNonMemberNews = System.Convert.ToBoolean(values[1]);
            }

            // For example, (true, false) gives Visible, while (true, true) or (false, false) gives
            // Hidden, which still keeps the element's layout space.
            return ((!nonMemberOwner) || showNonMemberNews) ? Visibility.Hidden : Visibility.Visible;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
