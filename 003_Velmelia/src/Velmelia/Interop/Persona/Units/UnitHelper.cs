using System.Globalization;

namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// Conversions and parsing of <see cref="UnitValue"/> values.
    /// </summary>
    public static class UnitHelper
    {
        /// <summary>
        /// The value in pixels, at the converter's resolution. A value that is no length is given as
        /// its number.
        /// </summary>
        public static double GetAsBasePixels(UnitValue value, UnitValueConverter converter)
        {
            UnitValue pixels = value.Clone();
            pixels.ConvertToType(UnitType.Pixel, converter);
            return pixels.Value;
        }

        /// <summary>
        /// A copy of <paramref name="value"/> in <paramref name="unitType"/>; null when there is no value.
        /// </summary>
        public static UnitValue Convert(UnitValue value, UnitType unitType, UnitValueConverter converter)
        {
            if (value == null)
                return null;

            UnitValue result = value.Clone();
            result.ConvertToType(unitType, converter);
            return result;
        }

        /// <summary>
        /// Reads text such as "12", "12 mm" or "3.5in" (in the current culture) and gives it in
        /// <paramref name="outputUnitType"/>; a number without a unit is taken to be in that unit.
        /// Text that is not a number gives null.
        /// </summary>
        public static UnitValue Parse(string text, UnitValue currentValue, UnitType outputUnitType, UnitConstants constants, UnitValueConverter converter)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;

            UnitValue parsed = UnitValueTypeConverter.FromString(text, CultureInfo.CurrentCulture);
            if (parsed == null)
                return null;

            if (parsed.UnitType == UnitType.Number)
                return new UnitValue(parsed.Value, outputUnitType);

            return Convert(parsed, outputUnitType, converter);
        }

        /// <summary>
        /// The number of decimal places a value in <paramref name="unitType"/> is shown with:
        /// centimetres, inches and points 3, percent 4, any other unit 0.
        /// </summary>
        public static int GetUnitTypePrecision(UnitType unitType)
        {
            switch (unitType)
            {
                case UnitType.Centimeter:
                case UnitType.Inch:
                case UnitType.Point:
                    return 3;
                case UnitType.Percentage:
                    return 4;
                default:
                    return 0;
            }
        }
    }
}
