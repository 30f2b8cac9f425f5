/*
 * Picks one of three raster bitmap types by Channel and builds it from a colour profile in
 * values[0] and a number in values[1], always in 24-bit format. ForceGreyscale is passed inverted
 * as each constructor's last argument and, for HL, also overrides the number that is used. A
 * missing profile or an unset number returns null, as does a Channel that matches no branch.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Colour
{
    /// <summary>
    /// A hue swatch gradient taking values 0 to 1 in HSL, as well as a colour profile
    /// </summary>
    public class HslSwatchGradientConverter : IMultiValueConverter
    {
        /// <summary>
        /// Defaults to false, so the raster constructors receive true unless a binding sets it.
        /// </summary>
        public bool ForceGreyscale { get; set; }

        public HslSwatchGradientConverter()
        {
        }

        /// <summary>
        /// Defaults to SL, the first enum member.
        /// </summary>
        public ChannelType Channel { get; set; }

        /// <summary>
        /// Read only by the HL branch, where a set value takes the place of values[1].
        /// </summary>
        public double? Value { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ColourProfiles profile = values[0] as ColourProfiles;
            if (profile != null && values[1] != DependencyProperty.UnsetValue)
            {
                if (Channel == ChannelType.SL)
                {
                    // values[1] is multiplied by 360 before it is passed, so an input of 0.5
                    // becomes 180.
                    SLRasterBitmap raster = new SLRasterBitmap(profile, System.Convert.ToDouble(values[1]) * 360, RasterFormat.Bits24, !this.ForceGreyscale);                    
                    return raster;
                }
                else if (Channel == ChannelType.HL)
                {
                    double l = 0.0;
                    // ForceGreyscale takes precedence and forces 1.0. Otherwise an unset Value
                    // falls back to values[1], and a set Value wins; for example, Value 0.3 with
                    // values[1] at 0.8 passes 0.3.
                    if (ForceGreyscale)
                    {
                        l = 1.0;
                    }
                    else if (!Value.HasValue)
                    {
                        l = System.Convert.ToDouble(values[1]);
                    }
                    else
                    {
                        l = Value.Value;
                    }

                    HLRasterBitmap raster = new HLRasterBitmap(profile, l, RasterFormat.Bits24, !this.ForceGreyscale);
                    return raster;
                }
                else if (Channel == ChannelType.HS)
                {
                    // Unlike the SL branch, this one passes values[1] unscaled.
                    HSRasterBitmap raster = new HSRasterBitmap(profile, System.Convert.ToDouble(values[1]), RasterFormat.Bits24, !this.ForceGreyscale);
                    return raster;
                }
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }

        public enum ChannelType { SL, HS, HL}
    }
}
