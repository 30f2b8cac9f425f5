using System;
using System.Collections;
using System.Windows.Controls;
using System.Windows.Data;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// This is a simple converter designed to identify lists of SwatchPalettes, in which the List
    /// includes a mix of palettes of different types and origins, and then to introduce separators between
    /// groups of palettes that share the same type.  A separator is placed between any two consecutive
    /// palettes that *aren't* of the same *type* or don't both come from (or both not come from) a brand kit.
    /// The first palette in the list is never preceded by a separator.
    /// </summary>
    public class ComboBoxSeparatorItemConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // Copying the collection makes the result a new list. The value must be an ICollection
            // of SwatchPalette objects, or the cast fails.
            ArrayList paletteList = new ArrayList((ICollection)value);
            // The capacity is only a starting size. Separators can grow the list past the palette
            // count.
            ArrayList Results = new ArrayList(paletteList.Count);

            if (paletteList.Count > 0)
            {
                // Both keys come from the first palette, so the first item never gets a separator.
                // An empty collection returns an empty list, not null.
                PaletteType CurrentType = ((SwatchPalette) paletteList[0]).Type;
                bool isFromBrandKit = ((SwatchPalette)paletteList[0]).IsFromBrandKit;
                foreach (SwatchPalette Current in paletteList)
                {
                    // For example, types A, A, B with the same brand kit flag produce A, A,
                    // Separator, B. If only the brand kit flag changes, a separator is still
                    // added.
                    if (Current.Type != CurrentType || Current.IsFromBrandKit != isFromBrandKit)
                    {
                        Results.Add(new Separator());
                        CurrentType = Current.Type;
                        isFromBrandKit = Current.IsFromBrandKit;
                    }
                    Results.Add(Current);
                }
            }

            return Results;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
