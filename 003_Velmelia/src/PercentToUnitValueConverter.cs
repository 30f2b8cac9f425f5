using System;
using System.Globalization;
using System.Windows.Data;
using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// Maps a 0 to 1 fraction to a percentage UnitValue, for example 0.25 becomes 25%.
    /// </summary>
    public class PercentToUnitValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var doubleValue = System.Convert.ToDouble(value);
            
            // Scaling by 100 here must stay matched by the division in ConvertBack.
            return new UnitValue(doubleValue * 100.0, UnitType.Percentage);
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Reads Value rather than ValueNumber, unlike the int converter; 25% returns 0.25.
            var doubleValue = ((UnitValue)value).Value / 100.0;
            var tempReturnObject = (object)doubleValue;
            GC.KeepAlive(this);
            return tempReturnObject;
        }

        #endregion
    }
}
