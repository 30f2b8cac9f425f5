using System;
using System.ComponentModel;
using System.Globalization;

namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// A type converter for <see cref="UnitValue"/> objects.
    /// </summary>
    public class UnitValueTypeConverter : System.ComponentModel.TypeConverter
    {
        /// <summary>
        /// The array position of each suffix is cast straight to UnitType in FromString, so the
        /// order must match the UnitType values; the null entries hold positions that have no text
        /// suffix.
        /// </summary>
        private static string[] m_unitStrings =
            { "nm", "%", "deg", "rad", null, "px", "in", "pt", "mm", "cm", "m", "ft", "yd", null, null, null, null, null, null, null, null, null, null, null, null, "p", "km", "mi" };

        /// <summary>
        /// Constructor
        /// </summary>
        public UnitValueTypeConverter()
        {
        }

        /// <summary>
        /// Gets a value indicating whether this converter can convert an object in the given source type to the native type of the converter.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="sourceType">Type</param>
        /// <returns>bool</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            // Only these four type codes are accepted; ConvertFrom dispatches on the same codes,
            // so the two lists must stay in step.
            switch (Type.GetTypeCode(sourceType))
            {
                case TypeCode.String:
                case TypeCode.Double:
                case TypeCode.Single:
                case TypeCode.Int32:
                    return true;
                default:
                    /* Deal cleanly with non-supported type conversion requests. */
                    break;
            }
            return false;
        }

        /// <summary> 
        /// Conversion from a Unit Value to another type. 
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="destinationType">Type</param>
        /// <returns>bool</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
        {
            if ((destinationType == typeof(string)) || (destinationType == typeof(int))
                || (destinationType == typeof(double)) || (destinationType == typeof(float)))
                return true;
            else
                return false;
        }

        /// <summary> 
        /// Conversion from another object type to a Unit Value. 
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="culture">CultureInfo</param>
        /// <param name="value">object</param>
        /// <returns>object</returns> 
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null)
            {
                // A null input yields a default UnitValue rather than null or an exception.
                return new UnitValue();
            }
            if (CanConvertFrom(value.GetType()))
            {
                switch (Type.GetTypeCode(value.GetType()))
                {
                    case TypeCode.String: return FromString(Convert.ToString(value), culture);
                    case TypeCode.Double: return FromDouble(Convert.ToDouble(value), culture);
                    // The float is widened to double before conversion, so it is stored as a
                    // Number the same way a double is.
                    case TypeCode.Single: double dValue = Convert.ToSingle(value); return FromDouble(dValue, culture);
                    case TypeCode.Int32: return FromInt(Convert.ToInt32(value), culture);
                    default:
                        /* Deal cleanly with non-supported type conversion requests. */
                        break;
                }
                // Not reached while the switch covers every code that CanConvertFrom accepts.
                return null;
            }
            // Types not listed in CanConvertFrom raise the standard conversion exception.
            throw GetConvertFromException(value);
        }

        /// <summary> 
        /// Conversion from a UnitValue to the requested destination type. 
        /// </summary> 
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }
            if (value != null)
            {
                Type unitType = typeof(UnitValue);
                if (value.GetType() == unitType)
                {
                    // Only an exact UnitValue is converted; for any other value or destination
                    // type the method returns null rather than throwing.
                    if (destinationType == typeof(string)) return ToString((UnitValue)value, culture);
                    if (destinationType == typeof(double)) return ToDouble((UnitValue)value, culture);
                    // The cast to int truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
                    if (destinationType == typeof(int)) return (int)ToDouble((UnitValue)value, culture);
                    if (destinationType == typeof(float)) { float val = (float)ToDouble((UnitValue)value, culture); return val; }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the UnitValue from a string representation.
        /// </summary>
        /// <param name="s">Sting Value to Convert to UnitValue</param>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns><see cref="UnitValue"/></returns>
        public static UnitValue FromString(string s, CultureInfo cultureInfo)
        {
            // Trimming and lowercasing let "12 PX" and "12px" parse alike; the suffixes are
            // compared ordinally, so case must be settled first.
            s = s.Trim().ToLowerInvariant();
            
            int unitStrIndex = 0;
            int unitLength = 0;
            Nullable<UnitType> unitType = null;

            // The longest matching suffix wins, so "5mm" is read as millimetres and not as metres
            // with "5m" left over, and "3km" is read as kilometres.
            for ( ; unitStrIndex < m_unitStrings.Length; unitStrIndex++ )
            {
                if ( !string.IsNullOrEmpty(m_unitStrings[unitStrIndex]) && s.EndsWith(m_unitStrings[unitStrIndex], StringComparison.Ordinal)
                    && m_unitStrings[unitStrIndex].Length > unitLength )
                {
                    unitLength = m_unitStrings[unitStrIndex].Length;
                    unitType = (UnitType)unitStrIndex;
                }
            }

            // With no suffix matched, unitLength is 0 and the whole string is parsed as a number.
            string strNumeric = s.Substring(0, s.Length - unitLength);

            try
            {
                // The number is read with the caller's culture, so the decimal separator follows
                // that culture.
                double doubleVal = Convert.ToDouble(strNumeric, cultureInfo);
                // Without a recognised suffix the single-argument constructor picks the unit.
                return unitType != null ? new UnitValue(doubleVal, unitType.Value) : new UnitValue(doubleVal);
            }
            catch (FormatException)
            {
            }
            // Text that is not a number, such as "abcpx", gives null rather than an exception.
            return null;
        }

        /// <summary>
        /// Returns the string representation of the given UnitValue element.
        /// This is just a ToString.
        /// </summary>
        /// <param name="list">The value to convert to a string.</param>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>string</returns>
        public static string ToString(UnitValue list, CultureInfo cultureInfo)
        {
            return list.ToString();
        }


        /// <summary>
        /// Returns the Unit Value from a double value.
        /// </summary>
        /// <param name="d">boxed double</param>
        /// <param name="cultureInfo">CultureInfo</param>
        /// <returns>UnitValue element</returns> 
        public static UnitValue FromDouble(ValueType d, CultureInfo cultureInfo)
        {
            // The cast unboxes, so d must hold a boxed double; a boxed int or float throws
            // InvalidCastException.
            return new UnitValue((double)d, UnitType.Number);
        }

        /// <summary>
        /// Converts the Unit Value to a double
        /// </summary>
        /// <param name="value">UnitValue</param>
        /// <param name="cultureInfo">CultureInfo</param>
        /// <returns>double</returns> 
        public static double ToDouble(UnitValue value, CultureInfo cultureInfo)
        {
            return value.Value;
        }

        /// <summary>
        /// Returns the Unit Value from an int value.
        /// </summary>
        /// <param name="i">boxed int</param>
        /// <param name="cultureInfo">CultureInfo</param>
        /// <returns>UnitValue element</returns> 
        public static UnitValue FromInt(ValueType i, CultureInfo cultureInfo)
        {
            // The cast unboxes, so i must hold a boxed int.
            return new UnitValue((int)i, UnitType.Number);
        }

        /// <summary>
        /// Returns the Unit Value as an int
        /// </summary>
        /// <param name="value">UnitValue</param>
        /// <param name="cultureInfo">CultureInfo</param>
        /// <returns>int</returns> 
        public static int ToInt(UnitValue value, CultureInfo cultureInfo)
        {
            return (int)value.ValueNumber;
        }
    }

    /// <summary>
    /// A rectangle whose edges are expressed as <see cref="UnitValue"/> objects.
    /// </summary>
    public class UnitRect
    {
        public UnitRect(UnitValue left, UnitValue top, UnitValue right, UnitValue bottom)
        {
            m_left = left;
            m_top = top;
            m_right = right;
            m_bottom = bottom;
        }

        public UnitValue m_left = new UnitValue(0d);
        public UnitValue m_top = new UnitValue(0d);
        public UnitValue m_right = new UnitValue(0d);
        public UnitValue m_bottom = new UnitValue(0d);

        public UnitRect()
        {
        }

        /// <summary>
        /// True only when all four edges equal a UnitValue built from 0d; a zero edge with a
        /// different unit may not count as equal.
        /// </summary>
        public bool IsRectNull()
        {
            UnitValue zeroUnits = new UnitValue(0d);
            if (m_left.Equals(zeroUnits) &&
                m_top.Equals(zeroUnits) &&
                m_right.Equals(zeroUnits) &&
                m_bottom.Equals(zeroUnits))
                return true;
            else
                return false;
        }
    };
}
