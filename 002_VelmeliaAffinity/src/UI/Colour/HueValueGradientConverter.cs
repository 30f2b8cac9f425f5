/*
 * Builds a HueRasterSource from a colour profile in values[0] and a hue in values[1], using the
 * negated hue as the offset only when TrackOffset is set. A missing profile or unset hue returns
 * null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Colour
{
    public class HueValueGradientConverter : IMultiValueConverter
    {
        /// <summary>
        /// Off by default. In that case the offset passed is 0, and the bound hue only decides
        /// whether a raster is made at all.
        /// </summary>
        public bool TrackOffset { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A safe cast, so a non-profile value yields null rather than throwing.
            ColourProfiles profile = values[0] as ColourProfiles;
            if (profile != null && values[1] != DependencyProperty.UnsetValue)
            {
                double hue = System.Convert.ToDouble(values[1]);
                // The hue is negated before use, so a bound hue of 30 gives an offset of -30.
                hue *= -1.0;
                return new HueRasterSource(profile, TrackOffset ? hue : 0, RasterFormat.Bits24, true);
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
