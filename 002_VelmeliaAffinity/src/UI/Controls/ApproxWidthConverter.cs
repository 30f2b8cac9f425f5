using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The width a text block needs to show a text on one line: the first value is the text, the
    /// second a text block whose font it is measured in (without one, the system's message font).
    /// A value that is no text gives NaN, so the width is left to the layout.
    /// </summary>
    public class ApproxWidthConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length == 0 || !(values[0] is string text) || text.Length == 0)
            {
                return double.NaN;
            }

            Typeface typeface;
            double fontSize;
            if (values.Length > 1 && values[1] is TextBlock font)
            {
                typeface = new Typeface(font.FontFamily, font.FontStyle, font.FontWeight, font.FontStretch);
                fontSize = font.FontSize;
            }
            else
            {
                typeface = new Typeface(SystemFonts.MessageFontFamily, SystemFonts.MessageFontStyle, SystemFonts.MessageFontWeight, FontStretches.Normal);
                fontSize = SystemFonts.MessageFontSize;
            }

            FormattedText formatted = new FormattedText(text, culture, FlowDirection.LeftToRight, typeface, fontSize, Brushes.Black, 1.0);
            return Math.Ceiling(formatted.WidthIncludingTrailingWhitespace);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
