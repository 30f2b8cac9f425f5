/*
 * Multi-value converter that builds a two-stop gradient for one RGB channel: from the
 * ColourProfiles in values[0] and two numbers in values[1] and values[2] it returns a
 * ColoursSource in RGB space whose chosen channel runs from 0.0 to 1.0 while the other two stay at
 * the given values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Colour
{
    public class RgbGradientConverter : IMultiValueConverter
    {
        public enum ChannelType
        {
            Red,
            Green,
            Blue
        }

        /// <summary>
        /// Picks which slot varies between the stops; an unset property is Red, the enum's first
        /// member.
        /// </summary>
        public ChannelType Channel { get; set; }

        public object Convert(object[] values, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            ColourProfiles cs = values[0] as ColourProfiles;
            // Returns null when values[0] is not a ColourProfiles or either number is still
            // UnsetValue, as a binding yields while its source has no value.
            if (cs != null && values[1] != DependencyProperty.UnsetValue && values[2] != DependencyProperty.UnsetValue)
            {
                List<RasterColour> colours = new List<RasterColour>();

                // values[1] and values[2] fill the two other slots in order and the fourth is 1;
                // for example Green with 0.2 and 0.7 gives stops (0.2, 0.0, 0.7, 1) and (0.2, 1.0,
                // 0.7, 1).
                if (Channel == ChannelType.Red)
                {
                    colours.Add(new RasterColour() { x1 = 0.0, x2 = System.Convert.ToDouble(values[1]), x3 = System.Convert.ToDouble(values[2]), x4 = 1});
                    colours.Add(new RasterColour() { x1 = 1.0, x2 = System.Convert.ToDouble(values[1]), x3 = System.Convert.ToDouble(values[2]), x4 = 1});
                }
                else if (Channel == ChannelType.Green)
                {
                    colours.Add(new RasterColour() { x1 = System.Convert.ToDouble(values[1]), x2 = 0.0, x3 = System.Convert.ToDouble(values[2]), x4 = 1});
                    colours.Add(new RasterColour() { x1 = System.Convert.ToDouble(values[1]), x2 = 1.0, x3 = System.Convert.ToDouble(values[2]), x4 = 1});
                }
                else if (Channel == ChannelType.Blue)
                {
                    colours.Add(new RasterColour() { x1 = System.Convert.ToDouble(values[1]), x2 = System.Convert.ToDouble(values[2]), x3 = 0.0, x4 = 1});
                    colours.Add(new RasterColour() { x1 = System.Convert.ToDouble(values[1]), x2 = System.Convert.ToDouble(values[2]), x3 = 1.0, x4 = 1});
                }

                return new ColoursSource(cs, colours, RasterImageSource.ColourSpace.RGB);
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter,
                                    System.Globalization.CultureInfo culture)
        {
            // Conversion runs one way only; a binding that writes back through this converter
            // throws here.
            throw new NotSupportedException();
        }
    }
}
