/*
 * Picks an image for a bound value from an ordered list of value and image entries, falling back
 * to DefaultImage. Convert walks Images in order and asks Matches about each one. Matches first
 * tries plain equality, then converts the entry's value to the bound value's type and compares
 * again. Converting back is not supported.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

namespace Velmelia.Windows.UI.Media
{
    /// <summary>
    /// Converts a value to the Image of the first entry whose Value equals it (an entry's Value,
    /// written as text in XAML, is compared after conversion to the type of the value); to
    /// DefaultImage when no entry matches.
    /// </summary>
    [ContentProperty("Images")]
    public class ValueToImageConverter : IValueConverter
    {
        public ImageSource DefaultImage { get; set; }

        public Collection<ValueToImage> Images { get; } = new Collection<ValueToImage>();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // The first entry that matches wins, so the order of entries decides between
                // entries that match the same value.
                foreach (ValueToImage entry in Images)
                {
                    if (Matches(entry.Value, value))
                    {
                        return entry.Image;
                    }
                }
            }
            return DefaultImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static bool Matches(object entryValue, object value)
        {
            if (entryValue == null)
            {
                return false;
            }
            if (entryValue.Equals(value))
            {
                return true;
            }
            if (entryValue is IConvertible && value is IConvertible)
            {
                try
                {
                    Type type = value.GetType();
                    // Enums go through Enum.Parse on the entry's text. Other types use ChangeType
                    // with the invariant culture, so an entry written as "3" equals an int 3 and
                    // "1.5" equals a double 1.5 whatever the UI culture.
                    object converted = type.IsEnum
                        ? Enum.Parse(type, entryValue.ToString())
                        : System.Convert.ChangeType(entryValue, type, CultureInfo.InvariantCulture);
                    return converted.Equals(value);
                }
                catch (Exception exception) when (exception is FormatException || exception is InvalidCastException
                                                  || exception is OverflowException || exception is ArgumentException)
                {
                    // An entry that cannot be converted only counts as no match, so a bad entry
                    // does not throw out of Convert.
                    return false;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// One entry of a ValueToImageConverter.
    /// </summary>
    public class ValueToImage
    {
        public object Value { get; set; }

        public ImageSource Image { get; set; }
    }
}
