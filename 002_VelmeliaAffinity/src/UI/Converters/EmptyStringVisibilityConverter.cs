using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Converters
{
    /// <summary>
    /// Hides the element while its string is null or empty. The parameter picks how:
    /// "HiddenIfEmptyNotCollapsed" keeps its space (Hidden); anything else collapses it.
    /// </summary>
    public class EmptyStringVisibilityConverter : IValueConverter
    {
        public const string HiddenIfEmptyNotCollapsed = "HiddenIfEmptyNotCollapsed";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!string.IsNullOrEmpty(value as string))
            {
                return Visibility.Visible;
            }
            return HiddenIfEmptyNotCollapsed.Equals(parameter as string) ? Visibility.Hidden : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
