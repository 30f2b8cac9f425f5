/*
 * Builds a two-stop greyscale gradient from 0.0 to 1.0 in the first channel slot, giving both
 * stops one bound alpha and one bound noise. values[0] is the profile, values[1] the alpha and
 * values[2] the noise.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Colour
{
    public class GreyscaleGradientConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ColourProfiles profile = value[0] as ColourProfiles;
            List<RasterColour> colours = new List<RasterColour>();

            // Unset inputs fall back to full alpha (1.0) and no noise (0.0), so a gradient is
            // still returned before those bindings resolve.
            double alpha = value[1] != DependencyProperty.UnsetValue ? System.Convert.ToDouble(value[1]) : 1.0;
            double noise = value[2] != DependencyProperty.UnsetValue ? System.Convert.ToDouble(value[2]) : 0.0;


            colours.Add(new RasterColour { x1 = 0.0, alpha = alpha, noise = noise});
            colours.Add(new RasterColour { x1 = 1.0, alpha = alpha, noise = noise});

            return new ColoursSource(profile, colours, RasterImageSource.ColourSpace.Greyscale);
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
