using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Custom converter to convert a boolean to an underline formatting effect.
    /// </summary>
    public sealed class BooleanToUnderlineConverter : IValueConverter
    {
        /// <summary>
        /// Converts a Boolean to a result for underline.
        /// </summary>
        /// <param name="value">true if the text is to be underlined; false otherwise.</param>
        /// <param name="targetType">not used</param>
        /// <param name="parameter">not used</param>
        /// <param name="culture">not used</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or false gives no decoration. A non-bool value throws InvalidCastException on
            // unboxing.
            if (value == null || ((bool)value) == false)
            {
                return null;
            }
            else
            {
                return TextDecorations.Underline;
            }
        }

        /// <summary>
        /// Converting back is not supported.
        /// </summary>
        /// <param name="value">not used</param>
        /// <param name="targetType">not used</param>
        /// <param name="parameter">not used</param>
        /// <param name="culture">not used</param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings can use this converter.
            throw new NotSupportedException();
        }
    }
}
