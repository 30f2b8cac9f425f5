using System;
using System.Windows;
using System.Windows.Data;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Handles conversion between LAB opponent -/+0.5 value as a <see cref="double"/> to an
    /// unlimited <see cref="UnitValue"/> which represents the slider's logical position.
    /// </summary>
    public class DoubleToOpponentUnitValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // By the code, opponent 0 gives 0, slider 0 and scroller -128; opponent 1 gives 65535,
            // slider 1 and scroller 127.
            var opponent = System.Convert.ToDouble(value);
            var significantOpponentValue = (float)opponent * 65535;

            var sliderValue = OpponentToSlider(significantOpponentValue);
            var scrollerValue = SliderToScroller(sliderValue);
            UnitValue logicalValue = new UnitValue(scrollerValue, UnitType.Number);
            return logicalValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a UnitValue. Going back, 127 gives slider 1 and 1.0, -128 gives
            // 0.0, and 0 gives 32768/65535.
            UnitValue uv = (UnitValue)value;

            // Map the input value onto the slider range.
            float sliderValue = ScrollerToSlider((float)uv.Value);

            // Map the slider value into LAB opponent space.
            var opponent = SliderToOpponent(sliderValue);

            // Normalise LAB opponent value to -0.5/0.0/+0.5
            return (double)opponent / 65535.0;
        }

        /// <summary>
        /// Converts a scaled LAB opponent value into a slider value in the range 0 to 1.
        /// </summary>
        private float OpponentToSlider(float v)
        {
            // The upper half spans 32767 steps and the lower half 32768, matching the scroller's
            // 127 and 128, so both ends map exactly.
            if (v > 32768)
                return 0.5f + 0.5f * (v - 32768f) / 32767f;
            else if (v < 32768)
                return 0.5f + 0.5f * (v - 32768f) / 32768f;
            else
                return 0.5F;
        }

        /// <summary>
        /// Converts a slider value in the range 0 to 1 into a scaled LAB opponent value.
        /// </summary>
        private float SliderToOpponent(float v)
        {
            if (v > 0.5)
                return 32768f + (v - 0.5f) * 32767f / 0.5f;
            if (v < 0.5)
                return 32768f + (v - 0.5f) * 32768f / 0.5f;
            else
                return 32768F;
        }

        /// <summary>
        /// Nothing is clamped: scroller values beyond -128..127 land outside the 0 to 1 slider
        /// range.
        /// </summary>
        private float ScrollerToSlider(float v)
        {
            if (v > 0)
                return 0.5f + 0.5f * v / 127f;
            if (v < 0)
                return 0.5f + 0.5f * v / 128f;
            else
                return 0.5F;
        }

        private float SliderToScroller(float v)
        {
            if (v > 0.5)
                return (v - 0.5f) * 127f / 0.5f;
            if (v < 0.5)
                return (v - 0.5f) * 128f / 0.5f;
            else
                return 0F;
        }
    }

}
