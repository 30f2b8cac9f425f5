/*
 * Turns a bound colour into a two-stop HSL gradient that keeps the colour's hue and saturation and
 * runs from zero lightness up to the colour's own lightness. values[0] is the colour profile and
 * values[1] the colour, which is converted to HSL under that profile before its channels are read.
 * The result is a ColoursRasterBitmap rather than a ColoursSource.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Colour
{
    public class BlackToColGradientConverter : IMultiValueConverter
    {
        public bool Normalise { get; set; }

        public BlackToColGradientConverter()
        {
            Normalise = false;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // An unset or null colour returns null, so the binding shows no gradient instead of
            // failing in the conversion below.
            if (values[1] == DependencyProperty.UnsetValue || values[1] == null)
            {
                return null;
            }

            ColourProfiles profile = values[0] as ColourProfiles;
            Velmelia.Interop.Persona.Colours.Colour bwColour = values[1] as Velmelia.Interop.Persona.Colours.Colour;
            ColourHSL hsl = Velmelia.Interop.Persona.Colours.Colour.Convert(ColourSpace.HSL, bwColour, profile) as ColourHSL;

            double h = hsl.GetH(profile);
            double s = hsl.GetS(profile);
            double l = hsl.GetL(profile);

            // With Normalise set, hue is divided by 360, so a hue of 180 becomes 0.5. The
            // constructor leaves it off unless a binding sets it.
            if (Normalise)
            {
                h /= 360;
            }

            List<RasterColour> colours = new List<RasterColour>();

            // The two stops differ only in x3: 0 at the first, and the colour's own lightness at
            // the second.
            colours.Add(new RasterColour { x1 = h, x2 = s, x3 = 0, x4 = 1.0, tint = 1.0 });
            colours.Add(new RasterColour { x1 = h, x2 = s, x3 = l, x4 = 1.0, tint = 1.0 });

            return new ColoursRasterBitmap(profile, colours, ColoursRasterBitmap.ColourSpace.HSL);
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
