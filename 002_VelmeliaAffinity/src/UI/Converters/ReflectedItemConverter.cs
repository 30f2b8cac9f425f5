using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.Converters
{
    /// <summary>
    /// A converter to convert from a ReflectedItem index into the item itself.
    /// </summary>
    public class ReflectedItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Return if we've got no reflectedItems to go through
            if (value == null) { return null; }

            // Prepare and cast parameter and value for lookup.
            string conv = (string)parameter;
            Dictionary<int, IReflectedItem> reflectedItems = value as Dictionary<int, IReflectedItem>;

            // Convert parameter into index by assuming the string given is the right length
            char[] newChars = conv.ToCharArray();
            // Packs the first four characters into one key, first character highest: codes 1, 2,
            // 3, 4 give 0x01020304. The parameter needs at least four characters, or indexing
            // throws.
            int index = (newChars[0] << 24) | (newChars[1] << 16) | (newChars[2] << 8) | (newChars[3]);
            
            
            // A key that is not in the dictionary converts to null.
            if (reflectedItems.TryGetValue(index, out IReflectedItem item))
            {
                return item;
            }
            return null;
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
