using System;
using System.Collections.Generic;
using System.Globalization;
using Velmelia.Interop.Persona.Data;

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
        /// The sides of <paramref name="value"/> in pixels, written into the engine's rectangle
        /// <paramref name="rect"/>, which is given back.
        /// </summary>
        public static unsafe global::Kernel.bvp* GetAsBasePixels(global::Kernel.bvp* rect, UnitRect value, UnitValueConverter converter)
        {
            global::Libansi.Kernel.bvp_set(rect, GetAsBasePixels(value.m_left, converter), GetAsBasePixels(value.m_top, converter), GetAsBasePixels(value.m_right, converter), GetAsBasePixels(value.m_bottom, converter));
            return rect;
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
        /// Steps <paramref name="value"/> up or down by <paramref name="step"/>, in the value's own
        /// unit and never by less than <paramref name="smallChange"/>; the new value is rounded to
        /// 1/<paramref name="precisionAmount"/> and kept within <paramref name="min"/> and
        /// <paramref name="max"/> (either may be null), which are compared in
        /// <paramref name="baseType"/>. For example 10 px stepped up by 1 with a maximum of 10.5 px
        /// gives 10.5 px. Gives false, leaving <paramref name="result"/> as it is, when the value
        /// cannot move, such as at a limit already.
        /// </summary>
        public static bool IncrementValue(UnitValue value, UnitValue smallChange, UnitValue max, UnitValue min, UnitConstants constants, UnitValueConverter converter, UnitType baseType, double step, double precisionAmount, bool up, ref UnitValue result)
        {
            if (value == null)
                return false;

            double delta = Math.Abs(step);
            if (smallChange != null)
            {
                double smallest = Math.Abs(Convert(smallChange, value.UnitType, converter).Value);
                if (delta < smallest)
                    delta = smallest;
            }

            double next = value.Value + (up ? delta : -delta);
            if (precisionAmount > 0)
                next = Math.Round(next * precisionAmount) / precisionAmount;

            UnitValue candidate = new UnitValue(next, value.UnitType);
            double candidateInBase = Convert(candidate, baseType, converter).Value;
            if (max != null && candidateInBase > Convert(max, baseType, converter).Value)
                candidate = Convert(max, value.UnitType, converter);
            else if (min != null && candidateInBase < Convert(min, baseType, converter).Value)
                candidate = Convert(min, value.UnitType, converter);

            if (candidate.Value == value.Value)
                return false;

            result = candidate;
            return true;
        }

        /// <summary>
        /// The units a document can be measured in, each with its name in the user's language, in
        /// the order they are offered: pixels, points, picas, inches, millimetres, centimetres,
        /// metres, kilometres, feet, yards, miles.
        /// </summary>
        public static List<UnitWrapper> GetDocumentUnitTypesAsLocalisedWrappers()
        {
            Application strings = Application.Current;
            List<UnitWrapper> wrappers = new List<UnitWrapper>();
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Pixel, Text = strings.GetString("PreferencesDialog_Pixels") });
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Point, Text = strings.GetString("PreferencesDialog_Points") });
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Pica, Text = strings.GetString("PreferencesDialog_Picas") });
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Inch, Text = strings.GetString("PreferencesDialog_Inches") });
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Millimeter, Text = strings.GetString("PreferencesDialog_Millimetres") });
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Centimeter, Text = strings.GetString("PreferencesDialog_Centimetres") });
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Meter, Text = strings.GetString("PreferencesDialog_Metres") });
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Kilometer, Text = strings.GetString("PreferencesDialog_Kilometres") });
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Feet, Text = strings.GetString("PreferencesDialog_Feet") });
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Yard, Text = strings.GetString("PreferencesDialog_Yards") });
            wrappers.Add(new UnitWrapper { UnitType = UnitType.Mile, Text = strings.GetString("PreferencesDialog_Miles") });
            return wrappers;
        }
    }
}
