/*
 * Three one-way WPF binding converters for the colour chooser. The first maps the hue, saturation
 * and lightness box modes to the matching Controls.Box value. The second maps each Box value to
 * the ColourSpace its sliders or boxes edit. The third sizes grid cells from two bound widths. The
 * two Box converters return null from ConvertBack, and the cell size converter throws.
 */
using System;
using System.Linq;
using System.Globalization;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Converts from an output enum (box type) to the mode of the box we want.
    /// </summary>
    public class BoxModeConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast fails if the bound value is not a Box. Any Box other than the three
            // single-channel modes falls through and yields null.
            Box boxMode = (Box)value;
            if (boxMode == Box.Hue)
                return Controls.Box.Hue;
            else if (boxMode == Box.Saturation)
                return Controls.Box.Saturation;
            else if (boxMode == Box.Lightness)
                return Controls.Box.Lightness;

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class BoxModeToColourSpaceConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Hue, Saturation and Lightness all share the HSL colour space. Box values not listed,
            // such as HSLColourWheel, return null.
            Box boxType = (Box)value;

            switch (boxType)
            {
                case Box.RGB: return ColourSpace.RGB;
                case Box.HSL: return ColourSpace.HSL;
                case Box.CMYK: return ColourSpace.CMYK;
                case Box.Hue: return ColourSpace.HSL;
                case Box.Saturation: return ColourSpace.HSL;
                case Box.Lightness: return ColourSpace.HSL;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class GridCellSizeConverter : System.Windows.Data.IMultiValueConverter
    {
        /// <summary>
        /// Added only after the ratio is clamped to 16, so the smallest result from the main path
        /// is 16 + Constant.
        /// </summary>
        public double Constant { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double width = System.Convert.ToDouble(values[0]);
            double paneWidth = System.Convert.ToDouble(values[1]);

            // If actually unknown, set cells to 80
            if (paneWidth == 0) 
            { 
                // This early return also avoids dividing by zero, and Constant is not added here.
                return 80.0; 
            }

            // The ratio is kept at 16 or more, then Constant is added. With width 400, pane 50 and
            // Constant 4 the result is 20.
            return (Math.Max(width / paneWidth, 16) + Constant);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Cell sizes are computed one way only, so binding back is rejected.
            throw new NotSupportedException();
        }
    }
}
