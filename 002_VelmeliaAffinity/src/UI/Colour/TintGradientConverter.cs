/*
 * Multi-value converter that turns a colour into a two-stop tint gradient: it converts the Colour
 * in values[1] to HSL under the ColourProfiles in values[0] and returns a ColoursSource in Tint
 * space whose stops share that hue, saturation and lightness and differ only in tint, 0.0 to 1.0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Colour
{
    public class TintGradientConverter : IMultiValueConverter
    {
        public bool Normalise { get; set; }

        public TintGradientConverter()
        {
            this.Normalise = false;
        }

        public object Convert(object[] values, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {            
            // Only values[1] is checked here; null or UnsetValue returns null before any
            // conversion.
            if(values[1] == DependencyProperty.UnsetValue || values[1] == null)
            {
                return null;
            }
            
            Velmelia.Interop.Persona.Colours.Colour col = values[1] as Velmelia.Interop.Persona.Colours.Colour;
            ColourProfiles cs = values[0] as ColourProfiles;

            ColourHSL hsl = Velmelia.Interop.Persona.Colours.Colour.Convert(ColourSpace.HSL, col, cs) as ColourHSL;

            double via = hsl.GetH(cs);
            double sat = hsl.GetS(cs);
            double lum = hsl.GetL(cs);
        
            // With Normalise set the hue is divided by 360, so 180 becomes 0.5; the constructor's
            // default of false passes GetH's value through unchanged.
            if (Normalise == true)
            {
                via = via / 360;
            }
            
            List<RasterColour> colours = new List<RasterColour>();

            colours.Add(new RasterColour() { x1 = via, x2 = sat, x3 = lum, x4 = 1, tint = 0.0 });
            colours.Add(new RasterColour() { x1 = via, x2 = sat, x3 = lum, x4 = 1, tint = 1.0 });

            return new ColoursSource(cs, colours, RasterImageSource.ColourSpace.Tint);
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter,
                                    System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
