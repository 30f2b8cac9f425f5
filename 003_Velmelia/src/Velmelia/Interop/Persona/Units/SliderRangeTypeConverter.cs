using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Media;


namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// A type converter for <see cref="RangeCollection"/> objects.
    /// </summary>
    public partial class SliderRangeTypeConverter : System.ComponentModel.TypeConverter
    {
        /// <summary>
        /// return the value indicating if converting from a string is possible
        /// </summary>
        /// <param name="context"> Context pointer </param>
        /// <param name="sourceType"> source of conversion </param>
        /// <returns> true if string conversion is possible, false otherwise </returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            // Only strings are accepted, so the cast in ConvertFrom always succeeds.
            if (Type.GetTypeCode(sourceType) != TypeCode.String)
                return false;
            return true;
        }

        /// <summary>
        /// return the value indicating if converting to a string is possible
        /// </summary>
        /// <param name="context"> Context pointer </param>
        /// <param name="destinationType"> destination of conversion </param>
        /// <returns> true if string conversion is possible, false otherwise </returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
        {
            return destinationType == typeof(string);
        }

        /// <summary>
        /// Convert a string value to a SliderRange list
        /// </summary>
        /// <param name="context"> Context pointer </param>
        /// <param name="value"> Data being converted </param>
        /// <param name="culture"> Culture info </param>
        /// <returns> converted Slider Range list </returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if ((value != null) && (CanConvertFrom(value.GetType())))
            {
                String v = (String)value;
                if (v != null)
                    return FromString((string)v, culture);
                else
                    return null;
            }
            throw GetConvertFromException(value);
        }

        /// <summary>
        /// Convert a Slider Range list to a string
        /// </summary>
        /// <param name="context"> Context pointer </param>
        /// <param name="value"> Data being convert </param>
        /// <param name="culture"> Culture info </param>
        /// <param name="destinationType"> Type of object being converted to </param>
        /// <returns> string representation of the slider range list </returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Unlike UnitValueTypeConverter, unsupported values throw here rather than return
            // null.
            if (destinationType == null)
                throw new ArgumentNullException("destinationType");

            if (value != null)
            {
                Type rangeType = typeof(RangeCollection);
                // The match is on the exact type, so a subclass of RangeCollection is not
                // converted.
                if (value.GetType() == rangeType)
                    return ToString((RangeCollection)value, culture);
            }

            throw GetConvertToException(value, destinationType);
        }

        /// <summary>
        /// Each range is written as a point (Delta, Steps) and formatted by PointCollection, so the
        /// output follows that class's text format.
        /// </summary>
        public static string ToString(RangeCollection list, CultureInfo cultureInfo)
        {
            PointCollection outList = new PointCollection();
            foreach (SliderRange s in list)
            {
                double range = s.Steps;
                double delta = s.Delta;
                Point p = new Point(delta, range);
                outList.Add(p);
            }
            return outList.ToString();
        }
    }
    
}
