/*
 * Builds a two-stop HSL gradient that sweeps the second slot from 0.0 to 1.0 at a bound first-slot
 * value, with the third slot fixed at 0.5. values[0] is that first-slot value and values[1] the
 * colour profile, the reverse of the order the other multi-value converters here use.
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
    public class HslSaturationConverter : IMultiValueConverter
    {
        public bool Normalise { get; set; }

        public HslSaturationConverter()
        {
            Normalise = false;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only an unset values[0] stops the conversion. The profile is cast with as and passed
            // on even if it is null.
            if (values[0] == DependencyProperty.UnsetValue)
            {
                return null;
            }
            double l = System.Convert.ToDouble(values[0]);
            // With Normalise on, an input of 90 becomes 0.25 before it is stored in x1.
            if (Normalise)
            {
                l /= 360;
            }            

            ColourProfiles profile = values[1] as ColourProfiles;

            List<RasterColour> colours = new List<RasterColour>();
            colours.Add(new RasterColour { x1 = l, x2 = 0.0, x3 = 0.5, x4 = 1.0 });
            colours.Add(new RasterColour { x1 = l, x2 = 1.0, x3 = 0.5, x4 = 1.0 });

            return new ColoursSource(profile, colours, RasterImageSource.ColourSpace.HSL);
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
