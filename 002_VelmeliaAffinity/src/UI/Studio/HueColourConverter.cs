/*
 * Turns a hue given in degrees into the fill for that fully saturated hue. The conversion works
 * one way only, and ConvertBack throws.
 */
using Velmelia.Interop.Persona.Data;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Studio
{
    class HueColourConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double hueValue = System.Convert.ToDouble(value);

            PersonaColour hueColour = new PersonaColour();
            // Degrees are scaled to a 0–1 fraction, so 180 becomes 0.5. Saturation 1 with
            // luminance 0.5 gives the pure hue.
            hueColour.Hue = (hueValue / 360F);
            hueColour.Saturation = 1F;
            hueColour.Luminance = 0.5F;
            return hueColour.HueFill;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
