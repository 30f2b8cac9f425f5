using System;
using System.Globalization;
using System.Windows.Data;

namespace Velmelia.Affinity.Resources
{
    /// <summary>
    /// Lets XAML look up a localised string by its key: the key is the converter parameter.
    /// The registration strings are searched first, then the main string table; a key found in
    /// neither is shown as it is.
    /// </summary>
    public class LocalisationConverterWrapper : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string key = parameter as string;
            if (string.IsNullOrEmpty(key))
            {
                return value;
            }
            return AppStoreRegistrationStrings.ResourceManager.GetString(key, AppStoreRegistrationStrings.Culture)
                ?? StringTable.ResourceManager.GetString(key, StringTable.Culture)
                ?? key;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
