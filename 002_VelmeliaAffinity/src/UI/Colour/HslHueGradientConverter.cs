/*
 * Builds a two-stop HSL gradient whose first slot runs from HueFrom to HueTo, with the second and
 * third slots fixed at 1.0 and 0.5. The bound value is the colour profile; a missing one is
 * replaced by a new default ColourProfiles, so a gradient is always returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Colour
{
    public class HslHueGradientConverter : IValueConverter
    {
        /// <summary>
        /// Hue gradient to start from
        /// </summary>
        public double HueFrom { get; set; }

        /// <summary>
        /// Hue gradient to go to
        /// </summary>
        public double HueTo { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ColourProfiles profile = value as ColourProfiles;
            if (profile == null)
            {
                profile = new ColourProfiles();
            }

            if (profile != null)
            {
                List<RasterColour> colours = new List<RasterColour>();
                // Both properties default to 0.0, so unless a binding sets them the two stops are
                // equal and the gradient is flat.
                colours.Add(new RasterColour { x1 = HueFrom, x2 = 1.0, x3 = 0.5, x4 = 1.0 });
                colours.Add(new RasterColour { x1 = HueTo, x2 = 1.0, x3 = 0.5, x4 = 1.0 });

                return new ColoursSource(profile, colours, RasterImageSource.ColourSpace.HSL);
            }

            return null;            
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
