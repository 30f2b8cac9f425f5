/*
 * Converts a bound SnappingPlane into true when it equals the plane passed as the converter
 * parameter, false otherwise; conversion runs one way only.
 */
using System;
using System.Globalization;
using WpfData = System.Windows.Data;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Used to convert snapping plane equality to a boolean
    /// </summary>
    public class SnappingPlaneEqualityConverter : WpfData.IValueConverter
    {
        public SnappingPlaneEqualityConverter()
        {
        }
        public virtual object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both operands are unboxed, so a null value or parameter throws instead of returning
            // false.
            return (SnappingPlane) value == (SnappingPlane) parameter;
        }
        public virtual object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
