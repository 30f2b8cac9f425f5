/*
 * Builds a two-stop HSL gradient at one fixed colour in which only noise changes, from Minimum to
 * Maximum. values[0] is the colour profile and values[1] a Colour, which is converted to HSL under
 * that profile so its three channels can fill both stops. Null or unset inputs, and a colour whose
 * IsNone is true, return null.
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
    public class NoiseGradientConverter : IMultiValueConverter
    {
        /// <summary>
        /// Minimum and Maximum default to 0 and 1 and set the noise at the first and second stop
        /// respectively.
        /// </summary>
        public double Minimum { get; set; }

        public double Maximum { get; set; }

        public NoiseGradientConverter() : base()
        {
            Minimum = 0;
            Maximum = 1;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values[0] != null &&  values[0] != DependencyProperty.UnsetValue && (values[1] != null && values[1] != DependencyProperty.UnsetValue))
            {
                ColourProfiles profile = values[0] as ColourProfiles;
                // This is a direct cast, not an as cast, so a non-null value of another type
                // throws InvalidCastException here instead of yielding null.
                Velmelia.Interop.Persona.Colours.Colour col = (Velmelia.Interop.Persona.Colours.Colour)values[1];

                if (col.IsNone == false)
                {
                    ColourHSL hsl = Velmelia.Interop.Persona.Colours.Colour.Convert(ColourSpace.HSL, col, profile) as ColourHSL;
                    List<RasterColour> colours = new List<RasterColour>();
                    // Both stops carry the same hue, saturation and lightness with full alpha;
                    // only noise differs. With the default bounds it is 0 at the first stop and 1
                    // at the second.
                    colours.Add(new RasterColour { x1 = System.Convert.ToDouble(hsl.GetH(profile)), x2 = System.Convert.ToDouble(hsl.GetS(profile)), x3 = System.Convert.ToDouble(hsl.GetL(profile)), alpha = 1.0, noise = Minimum });
                    colours.Add(new RasterColour { x1 = System.Convert.ToDouble(hsl.GetH(profile)), x2 = System.Convert.ToDouble(hsl.GetS(profile)), x3 = System.Convert.ToDouble(hsl.GetL(profile)), alpha = 1.0, noise = Maximum });


                    return new ColoursSource(profile, colours, RasterImageSource.ColourSpace.HSL);
                }
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
