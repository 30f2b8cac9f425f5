using System;
using System.ComponentModel;
using System.Globalization;

namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// A number with the unit it is measured in (pixels, points, millimetres, percent, degrees, ...).
    /// </summary>
    /// <remarks>
    /// Lengths convert through pixels at the resolution of a <see cref="UnitValueConverter"/>; angles,
    /// fractions (percent, per mille) and byte sizes convert among their own kind. A unit type outside
    /// <see cref="UnitType"/> marks an undefined value.
    /// </remarks>
    [TypeConverter(typeof(UnitValueTypeConverter))]
    public class UnitValue : IDisposable
    {
        private double m_value;
        private UnitType m_unitType;

        public UnitValue()
            : this(0d, UnitType.Number)
        {
        }

        /// <summary>
        /// A plain number, without a unit.
        /// </summary>
        public UnitValue(double value)
            : this(value, UnitType.Number)
        {
        }

        public UnitValue(double value, UnitType unitType)
        {
            m_value = value;
            m_unitType = unitType;
        }

        /// <summary>
        /// A value in one of the engine's unit types; UT_INVALID makes an undefined value.
        /// </summary>
        public UnitValue(double value, global::Kernel.UnitValue.UnitType unitType)
            : this(value, (UnitType)(int)unitType)
        {
        }

        /// <summary>
        /// A copy of another value, with its unit.
        /// </summary>
        public UnitValue(UnitValue other)
            : this(other.m_value, other.m_unitType)
        {
        }

        public static UnitValue Create(double value, UnitType unitType)
        {
            return new UnitValue(value, unitType);
        }

        /// <summary>
        /// The number, in the value's own unit.
        /// </summary>
        public double Value => m_value;

        /// <summary>
        /// The number, in the value's own unit.
        /// </summary>
        public double ValueNumber => m_value;

        public UnitType UnitType => m_unitType;

        /// <summary>
        /// True when the value has no valid unit type.
        /// </summary>
        public bool IsUndefined => !Enum.IsDefined(typeof(UnitType), m_unitType);

        public UnitValue Clone()
        {
            return new UnitValue(this);
        }

        /// <summary>
        /// Converts this value in place to <paramref name="unitType"/>. Lengths go through pixels at the
        /// converter's resolution. A value of another kind than the target (a length to degrees, say)
        /// or an undefined one is left as it is.
        /// </summary>
        public void ConvertToType(UnitType unitType, UnitValueConverter converter)
        {
            if (unitType == m_unitType || IsUndefined)
                return;

            if (m_unitType == UnitType.Number)
            {
                // A plain number takes the unit as it stands.
                m_unitType = unitType;
                return;
            }

            double fromFactor, toFactor;
            UnitKind fromKind = GetKind(m_unitType, converter, out fromFactor);
            UnitKind toKind = GetKind(unitType, converter, out toFactor);
            if (fromKind == UnitKind.Other || fromKind != toKind)
                return;

            m_value = m_value * fromFactor / toFactor;
            m_unitType = unitType;
        }

        public void Dispose()
        {
            // The value holds no resources; nothing is released.
            GC.SuppressFinalize(this);
        }

        public override bool Equals(object obj)
        {
            UnitValue other = obj as UnitValue;
            if (other == null)
                return false;

            return m_value == other.m_value && m_unitType == other.m_unitType;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(m_value, m_unitType);
        }

        /// <summary>
        /// The number followed by the unit's suffix, in the form that UnitValueTypeConverter reads back.
        /// </summary>
        public override string ToString()
        {
            string suffix = GetSuffix(m_unitType);
            string number = m_value.ToString(CultureInfo.CurrentCulture);
            return string.IsNullOrEmpty(suffix) ? number : number + " " + suffix;
        }

        /// <summary>
        /// As ToString, with the number rounded to the given count of decimal places.
        /// </summary>
        public string ToString(int decimals)
        {
            string suffix = GetSuffix(m_unitType);
            string number = Math.Round(m_value, decimals).ToString(CultureInfo.CurrentCulture);
            return string.IsNullOrEmpty(suffix) ? number : number + " " + suffix;
        }

        private enum UnitKind
        {
            Other,
            Length,
            Angle,
            Fraction,
            Size,
        }

        /// <summary>
        /// The kind of a unit and the size of one of it in that kind's base: pixels for lengths,
        /// radians for angles, a whole for fractions, bytes for sizes.
        /// </summary>
        private static UnitKind GetKind(UnitType unitType, UnitValueConverter converter, out double factor)
        {
            double dpi = converter != null ? converter.Dpi : UnitValueConverter.DefaultDpi;
            switch (unitType)
            {
                case UnitType.Pixel: factor = 1.0; return UnitKind.Length;
                case UnitType.Inch: factor = dpi; return UnitKind.Length;
                case UnitType.Point: factor = dpi / 72.0; return UnitKind.Length;
                case UnitType.Pica: factor = dpi / 6.0; return UnitKind.Length;
                case UnitType.Millimeter: factor = dpi / 25.4; return UnitKind.Length;
                case UnitType.Centimeter: factor = dpi / 2.54; return UnitKind.Length;
                case UnitType.Meter: factor = dpi / 0.0254; return UnitKind.Length;
                case UnitType.Kilometer: factor = dpi / 0.0000254; return UnitKind.Length;
                case UnitType.Feet: factor = dpi * 12.0; return UnitKind.Length;
                case UnitType.Yard: factor = dpi * 36.0; return UnitKind.Length;
                case UnitType.Mile: factor = dpi * 63360.0; return UnitKind.Length;
                case UnitType.Radian: factor = 1.0; return UnitKind.Angle;
                case UnitType.Degree: factor = Math.PI / 180.0; return UnitKind.Angle;
                case UnitType.Percentage: factor = 0.01; return UnitKind.Fraction;
                case UnitType.PerMille: factor = 0.001; return UnitKind.Fraction;
                case UnitType.Byte: factor = 1.0; return UnitKind.Size;
                case UnitType.Kilobyte: factor = Math.Pow(1024.0, 1); return UnitKind.Size;
                case UnitType.Megabyte: factor = Math.Pow(1024.0, 2); return UnitKind.Size;
                case UnitType.Gigabyte: factor = Math.Pow(1024.0, 3); return UnitKind.Size;
                case UnitType.Terabyte: factor = Math.Pow(1024.0, 4); return UnitKind.Size;
                case UnitType.Petabyte: factor = Math.Pow(1024.0, 5); return UnitKind.Size;
                case UnitType.Exabyte: factor = Math.Pow(1024.0, 6); return UnitKind.Size;
                case UnitType.Zettabyte: factor = Math.Pow(1024.0, 7); return UnitKind.Size;
                case UnitType.Yottabyte: factor = Math.Pow(1024.0, 8); return UnitKind.Size;
                default: factor = 1.0; return UnitKind.Other;
            }
        }

        private static string GetSuffix(UnitType unitType)
        {
            switch (unitType)
            {
                case UnitType.Percentage: return "%";
                case UnitType.Degree: return "deg";
                case UnitType.Radian: return "rad";
                case UnitType.Pixel: return "px";
                case UnitType.Inch: return "in";
                case UnitType.Point: return "pt";
                case UnitType.Pica: return "p";
                case UnitType.Millimeter: return "mm";
                case UnitType.Centimeter: return "cm";
                case UnitType.Meter: return "m";
                case UnitType.Kilometer: return "km";
                case UnitType.Feet: return "ft";
                case UnitType.Yard: return "yd";
                case UnitType.Mile: return "mi";
                default: return string.Empty;
            }
        }
    }
}
