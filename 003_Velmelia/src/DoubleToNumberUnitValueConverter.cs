using System;
using System.Globalization;
using System.Windows.Data;
using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// Wraps a plain double as a UnitValue of type Number, which has no unit.
    /// </summary>
    public class DoubleToNumberUnitValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Accepts any IConvertible value, so strings are parsed and fail on non-numeric text.
            var tempReturnObject = (object)(new UnitValue(System.Convert.ToDouble(value), UnitType.Number));
            GC.KeepAlive(this);
            return tempReturnObject;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the raw Value with no rounding or clamping.
            var tempReturnObject = (object)(((UnitValue)value).Value);
            GC.KeepAlive(this);
            return tempReturnObject;
        }

        #endregion
    }
}
