/*
 * Builds a fixed three-stop RGB gradient for a WPF binding. The bound value is used only as the
 * colour profile; the stops are always the same, and conversion works in one direction only.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Colour
{
    public class AlphaGradientConverter : IValueConverter
    {
        public AlphaGradientConverter()
        {

        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ColourProfiles profile = value as ColourProfiles;

            List<RasterColour> colours = new List<RasterColour>();
            // Stops sit at positions 0.0, 0.2 and 1.0. The three channel slots step from 1.0 to
            // 0.5 to 0.0, while alpha stays at 0.5 until the last stretch, where it rises to 0.8.
            colours.Add(new RasterColour {x1 = 1.0, x2 = 1.0, x3 = 1.0, alpha = 0.5, noise = 0.0, position = 0.0 });
            colours.Add(new RasterColour { x1 = 0.5, x2 = 0.5, x3 = 0.5, alpha = 0.5, noise = 0.0, position = 0.2 });
            colours.Add(new RasterColour { x1 = 0.0, x2 = 0.0, x3 = 0.0, alpha = 0.8, noise = 0.0, position = 1.0 });

            return new ColoursSource(profile, colours, RasterImageSource.ColourSpace.RGB);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
