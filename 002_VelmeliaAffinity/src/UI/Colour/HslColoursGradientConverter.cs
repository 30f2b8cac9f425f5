/*
 * Builds a gradient that sweeps one channel of an HSL or Lab colour while holding the other two at
 * bound values, and returns it as a ColoursSource. values[0] is the colour profile, replaced by a
 * new default ColourProfiles when missing; values[1] and values[2] are the two held channels in
 * slot order. Channel picks both the swept slot and the colour space: Hue, Saturation and
 * Luminance use HSL, while Lightness, AOpponent and BOpponent use Lab. If either held value is
 * unset, the result is null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Colour
{
    public class HslColoursGradientConverter : IMultiValueConverter
    {
        public HslColoursGradientConverter()
        {

        }

        /// <summary>
        /// Defaults to Hue, the first enum member, when a binding leaves it unset.
        /// </summary>
        public ChannelType Channel { get; set; }

        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ColourProfiles profile = value[0] as ColourProfiles;
            if (profile == null)
            {
                profile = new ColourProfiles();
            }

            // The converter parameter is read as a bool and matters only in the Luminance branch.
            // System.Convert.ToBoolean turns a null parameter into false.
            bool lightAsNormal = System.Convert.ToBoolean(parameter);

            if (value[1] != DependencyProperty.UnsetValue && value[2] != DependencyProperty.UnsetValue)
            {
                List<RasterColour> colours = new List<RasterColour>();
                // Starts as HSL and is reassigned in each branch. If Channel matches no branch, an
                // empty stop list is returned in HSL.
                RasterImageSource.ColourSpace colourSpace = RasterImageSource.ColourSpace.HSL;

                if (Channel == ChannelType.Hue)
                {
                    double s = System.Convert.ToDouble(value[1]);
                    double l = System.Convert.ToDouble(value[2]);
                    // In every two-stop branch, x4 is fixed at 1.0 and the swept slot runs from
                    // 0.0 to 1.0.
                    colours.Add(new RasterColour { x1 = 0.0, x2 = s, x3 = l, x4 = 1.0 });
                    colours.Add(new RasterColour { x1 = 1.0, x2 = s, x3 = l, x4 = 1.0 });
                    colourSpace = RasterImageSource.ColourSpace.HSL;
                }
                else if (Channel == ChannelType.Saturation)
                {
                    double h = System.Convert.ToDouble(value[1]);
                    double l = System.Convert.ToDouble(value[2]);
                    colours.Add(new RasterColour { x1 = h, x2 = 0.0, x3 = l, x4 = 1.0 });
                    colours.Add(new RasterColour { x1 = h, x2 = 1.0, x3 = l, x4 = 1.0 });
                    colourSpace = RasterImageSource.ColourSpace.HSL;
                }
                else if (Channel == ChannelType.Luminance)
                {
                    double h = System.Convert.ToDouble(value[1]);
                    double s = System.Convert.ToDouble(value[2]);

                    // Luminance uses three stops at positions 0.0, 0.5 and 1.0. With the parameter
                    // true, x3 falls from 1.0 through 0.5 to 0.0; with it false, the ends swap and
                    // x3 rises from 0.0 to 1.0, passing 0.5 at the middle either way.
                    double preMaxLum = lightAsNormal ? 1.0 : 0.0;
                    double preMinLum = lightAsNormal ? 0.0 : 1.0;

                    colours.Add(new RasterColour { x1 = h, x2 = s, x3 = preMaxLum, x4 = 1.0, position = 0.0 });
                    colours.Add(new RasterColour { x1 = h, x2 = s, x3 = 0.5, x4 = 1.0, position = 0.5 });
                    colours.Add(new RasterColour { x1 = h, x2 = s, x3 = preMinLum, x4 = 1.0, position = 1.0 });
                    colourSpace = RasterImageSource.ColourSpace.HSL;
                }
                else if (Channel == ChannelType.Lightness)
                {
                    // From here on the held inputs fill Lab slots. For Lightness, values[1] and
                    // values[2] go to x2 and x3 while x1 is swept.
                    double a = System.Convert.ToDouble(value[1]);
                    double b = System.Convert.ToDouble(value[2]);
                    colours.Add(new RasterColour { x1 = 0.0, x2 = a, x3 = b, x4 = 1.0 });
                    colours.Add(new RasterColour { x1 = 1.0, x2 = a, x3 = b, x4 = 1.0 });
                    colourSpace = RasterImageSource.ColourSpace.Lab;
                }
                else if (Channel == ChannelType.AOpponent)
                {
                    // Here values[1] fills x1 and values[2] fills x3, while x2 is swept.
                    double l = System.Convert.ToDouble(value[1]);
                    double b = System.Convert.ToDouble(value[2]);
                    colours.Add(new RasterColour { x1 = l, x2 = 0.0, x3 = b, x4 = 1.0 });
                    colours.Add(new RasterColour { x1 = l, x2 = 1.0, x3 = b, x4 = 1.0 });
                    colourSpace = RasterImageSource.ColourSpace.Lab;
                }
                else if (Channel == ChannelType.BOpponent)
                {
                    double l = System.Convert.ToDouble(value[1]);
                    double a = System.Convert.ToDouble(value[2]);
                    colours.Add(new RasterColour { x1 = l, x2 = a, x3 = 0.0, x4 = 1.0 });
                    colours.Add(new RasterColour { x1 = l, x2 = a, x3 = 1.0, x4 = 1.0 });
                    colourSpace = RasterImageSource.ColourSpace.Lab;
                }

                return new ColoursSource(profile, colours, colourSpace);
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }

        public enum ChannelType { Hue, Saturation, Luminance, Lightness, AOpponent, BOpponent }
    }
}
