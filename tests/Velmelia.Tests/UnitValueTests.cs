/*
 * Checks how unit values convert, step and parse. Convert and ConvertToType take lengths through
 * pixels at the converter's resolution. They leave a value of another kind as it is, and they give
 * a plain number the new unit without changing it. IncrementValue stops at a maximum and won't
 * step by less than its smallest change. FromString reads each suffix as its own unit.
 */
using System.Globalization;
using Velmelia.Interop.Persona.Units;
using Xunit;

namespace Velmelia.Tests
{
    public class UnitValueTests
    {
        [Fact]
        public void LengthsConvertThroughPixelsAtTheConvertersResolution()
        {
            // With 144 pixels to the inch, 2 in gives 2 × 144 = 288 px.
            UnitValueConverter converter = new UnitValueConverter(144.0);

            UnitValue pixels = UnitHelper.Convert(new UnitValue(2.0, UnitType.Inch), UnitType.Pixel, converter);
            Assert.Equal(UnitType.Pixel, pixels.UnitType);
            // The comparison uses nine decimal places because the value passes through
            // floating-point arithmetic.
            Assert.Equal(288.0, pixels.Value, 9);

            // 72 points make an inch whatever the resolution.
            UnitValue inches = UnitHelper.Convert(new UnitValue(36.0, UnitType.Point), UnitType.Inch, converter);
            Assert.Equal(0.5, inches.Value, 9);
            // One inch is 25.4 mm, again at any resolution.
            Assert.Equal(25.4, UnitHelper.Convert(new UnitValue(1.0, UnitType.Inch), UnitType.Millimeter, converter).Value, 9);
        }

        [Fact]
        public void ValueOfAnotherKindThanTheTargetIsLeftAsItIs()
        {
            UnitValue length = new UnitValue(10.0, UnitType.Pixel);
            // Degree is an angle, not a length, so there is no conversion to make.
            length.ConvertToType(UnitType.Degree, new UnitValueConverter());

            Assert.Equal(UnitType.Pixel, length.UnitType);
            Assert.Equal(10.0, length.Value);
        }

        [Fact]
        public void PlainNumberTakesTheUnitUnchanged()
        {
            UnitValue number = new UnitValue(12.0, UnitType.Number);
            // A Number has no unit to convert from, so 12 stays 12 whatever the resolution.
            number.ConvertToType(UnitType.Millimeter, new UnitValueConverter(300.0));

            Assert.Equal(UnitType.Millimeter, number.UnitType);
            Assert.Equal(12.0, number.Value);
        }

        [Fact]
        public void IncrementStopsAtTheMaximumAndThenReportsThatItCannotMove()
        {
            UnitValueConverter converter = new UnitValueConverter();
            UnitValue max = new UnitValue(10.5, UnitType.Pixel);
            UnitValue result = null;

            // Stepping up from 10 px ends on the 10.5 px maximum, and moved reports that the value
            // changed.
            bool moved = UnitHelper.IncrementValue(new UnitValue(10.0, UnitType.Pixel), new UnitValue(0.1, UnitType.Pixel), max, null, new UnitConstants(), converter, UnitType.Pixel, 1.0, 1.0, true, ref result);
            Assert.True(moved);
            Assert.Equal(10.5, result.Value);

            UnitValue unchanged = result;
            // Already at the maximum, the value can't rise, so the call returns false and leaves
            // the ref result as the same instance.
            Assert.False(UnitHelper.IncrementValue(result, null, max, null, new UnitConstants(), converter, UnitType.Pixel, 1.0, 1.0, true, ref unchanged));
            Assert.Same(result, unchanged);
        }

        [Fact]
        public void IncrementNeverStepsByLessThanTheSmallestChange()
        {
            UnitValueConverter converter = new UnitValueConverter();
            UnitValue result = null;

            // A step of 0.1 px is raised to the smallest change of 1 pt, which is 1 px at 72 dpi.
            Assert.True(UnitHelper.IncrementValue(new UnitValue(5.0, UnitType.Pixel), new UnitValue(1.0, UnitType.Point), null, null, new UnitConstants(), converter, UnitType.Pixel, 0.1, 10.0, false, ref result));
            // The false flag steps down, so 5 px less the 1 px change gives 4.
            Assert.Equal(4.0, result.Value, 9);
        }

        [Fact]
        public void EachSuffixReadsAsItsOwnUnit()
        {
            // Each string is parsed with the invariant culture, and the value and unit must both
            // match.
            Assert.Equal(new UnitValue(3.0, UnitType.Kilometer), UnitValueTypeConverter.FromString("3 km", CultureInfo.InvariantCulture));
            Assert.Equal(new UnitValue(3.0, UnitType.Feet), UnitValueTypeConverter.FromString("3 ft", CultureInfo.InvariantCulture));
            Assert.Equal(new UnitValue(3.0, UnitType.Yard), UnitValueTypeConverter.FromString("3 yd", CultureInfo.InvariantCulture));
            Assert.Equal(new UnitValue(3.0, UnitType.Mile), UnitValueTypeConverter.FromString("3 mi", CultureInfo.InvariantCulture));
            // A bare p reads as pica.
            Assert.Equal(new UnitValue(3.0, UnitType.Pica), UnitValueTypeConverter.FromString("3 p", CultureInfo.InvariantCulture));
        }
    }
}
