/*
 * Builds a two-stop CMYK gradient that sweeps one channel slot from 0.0 to 1.0 while holding the
 * other three at bound values. values[0] must be a colour profile, and values[1] to values[3]
 * fill, in order, the slots that the swept Channel leaves free. If the profile is missing or any
 * held value is unset, the converter returns null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Colour
{
    public class CmykGradientConverter : IMultiValueConverter
    {
        /// <summary>
        /// Chooses which slot is swept. As an enum property it defaults to Cyan, so a binding that
        /// never sets it sweeps x1.
        /// </summary>
        public ChannelType Channel { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ColourProfiles profile = values[0] as ColourProfiles;

            if (profile != null && values[1] != System.Windows.DependencyProperty.UnsetValue && values[2] != System.Windows.DependencyProperty.UnsetValue && values[3] != System.Windows.DependencyProperty.UnsetValue)
            {
                List<RasterColour> colours = new List<RasterColour>();

                if (Channel == ChannelType.Cyan)
                {
                    // For Cyan, x1 runs from 0.0 to 1.0 and values[1..3] fill x2, x3 and x4. For
                    // example, inputs 0.2, 0.3, 0.4 give the stops (0, 0.2, 0.3, 0.4) and (1, 0.2,
                    // 0.3, 0.4).
                    colours.Add(new RasterColour {  x1 = 0.0, x2 = System.Convert.ToDouble(values[1]), x3 = System.Convert.ToDouble(values[2]), x4 = System.Convert.ToDouble(values[3]) });
                    colours.Add(new RasterColour { x1 = 1.0, x2 = System.Convert.ToDouble(values[1]), x3 = System.Convert.ToDouble(values[2]), x4 = System.Convert.ToDouble(values[3]) });
                }
                else if (Channel == ChannelType.Magenta)
                {
                    // The held values keep their order but skip the swept slot, so here values[2]
                    // lands in x3 rather than in x2.
                    colours.Add(new RasterColour { x1 = System.Convert.ToDouble(values[1]), x2 = 0.0, x3 = System.Convert.ToDouble(values[2]), x4 = System.Convert.ToDouble(values[3]) });
                    colours.Add(new RasterColour { x1 = System.Convert.ToDouble(values[1]), x2 = 1.0, x3 = System.Convert.ToDouble(values[2]), x4 = System.Convert.ToDouble(values[3]) });
                }
                else if (Channel == ChannelType.Yellow)
                {
                    colours.Add(new RasterColour { x1 = System.Convert.ToDouble(values[1]), x2 = System.Convert.ToDouble(values[2]), x3 = 0.0, x4 = System.Convert.ToDouble(values[3]) });
                    colours.Add(new RasterColour { x1 = System.Convert.ToDouble(values[1]), x2 = System.Convert.ToDouble(values[2]), x3 = 1.0, x4 = System.Convert.ToDouble(values[3]) });
                }
                else if (Channel == ChannelType.Black)
                {
                    // x4 is the swept slot here, so the three bound values fill x1 to x3 in order.
                    colours.Add(new RasterColour { x1 = System.Convert.ToDouble(values[1]), x2 = System.Convert.ToDouble(values[2]), x3 = System.Convert.ToDouble(values[3]), x4 = 0.0 });
                    colours.Add(new RasterColour { x1 = System.Convert.ToDouble(values[1]), x2 = System.Convert.ToDouble(values[2]), x3 = System.Convert.ToDouble(values[3]), x4 = 1.0 });
                }

                return new ColoursSource(profile, colours, RasterImageSource.ColourSpace.CMYK);
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Members are declared in the order of the slots x1 to x4 that each one sweeps.
        /// </summary>
        public enum ChannelType { Cyan, Magenta, Yellow, Black }
    }
}
