/*
 * Builds a HueRasterSource for a bound hue, using values[0] as the colour profile and values[1] as
 * the hue. A missing profile is replaced by a new default ColourProfiles, while an unset hue
 * returns null.
 */
using System;
using System.Windows.Data;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Colour
{
    public class HueGradientConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ColourProfiles profile = value[0] as ColourProfiles;
            if (profile == null)
            {
                profile = new ColourProfiles();
            }

            if (value[1] != DependencyProperty.UnsetValue)
            {
                double hue = System.Convert.ToDouble(value[1]);
                // The hue is passed as bound, with no scaling, in 24-bit format and with true as
                // the last argument.
                return new HueRasterSource(profile, hue, RasterFormat.Bits24, true);
            }
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
