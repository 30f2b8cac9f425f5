/*
 * Converts a PersonaColour to a SolidColorBrush for binding and back again. A null colour gives a
 * null brush, and ConvertBack scales the brush's 0–255 byte channels to 0–1 fractions.
 */
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls {
    public class PersonaColourToSolidColorBrushConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            var colour = (PersonaColour) value;
            if (colour != null) {
                return new SolidColorBrush(colour.Colour);
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            var brush = (SolidColorBrush) value;
            // Each channel is divided by 255.0, so a red of 255 becomes 1.0 and a red of 128
            // becomes about 0.502.
            return PersonaColour.Make(brush.Color.R / 255.0, brush.Color.G / 255.0, brush.Color.B / 255.0, 0, brush.Color.A / 255.0, 0, 1.0, default(ColourSpace));
        }
    }
}
