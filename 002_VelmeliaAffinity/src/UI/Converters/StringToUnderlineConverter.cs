/*
 * Maps a bound value to a text decoration one way: a non-empty string yields an underline, and
 * anything else yields null, so no decoration.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;


namespace Velmelia.Affinity.UI.Converters
{
    using IValueConverter = System.Windows.Data.IValueConverter;

    public sealed class StringToUnderlineConverter : IValueConverter
    {
        public StringToUnderlineConverter()
        { }

        /// <summary>Converts a non-empty string into an underline text decoration</summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The as cast turns a non-string value into null, so it is treated the same as an
            // empty string.
            var realValue = value as string;

            if (string.IsNullOrEmpty(realValue))
                return null;

            return TextDecorations.Underline;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
