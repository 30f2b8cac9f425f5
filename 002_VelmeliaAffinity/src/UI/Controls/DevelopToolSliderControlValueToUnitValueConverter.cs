using Velmelia.Interop.Persona.Units;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Controls
{
    #region UnitValueToDoubleAndUnitTypeConverter
    /// <summary>
    /// Converts an actual value and a UnitType into a <see cref="UnitValue" /> and back.
    /// </summary>
    /// <seealso cref="System.Windows.Data.IMultiValueConverter" />
    class DevelopToolSliderControlValueToUnitValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts source values to a value for the binding target. The data binding engine calls this method when it propagates the values from source bindings to the binding target.
        /// </summary>
        /// <param name="values">The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding" /> produces. The value <see cref="F:System.Windows.DependencyProperty.UnsetValue" /> indicates that the source binding has no value to provide for conversion.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value.If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object[] values, System.Type targetType, object parameter, CultureInfo culture)
        {
            // values[0] is read as the number and values[1] as the unit, so the MultiBinding must
            // list its bindings in that order. An unset or non-numeric source makes this
            // conversion throw rather than return a fallback.
            double actualValue = System.Convert.ToDouble(values[0]);
            // Enum.ToObject accepts the raw integer as well as a boxed UnitType, so the unit
            // binding may supply either form.
            UnitType unitType = (UnitType)Enum.ToObject(typeof(UnitType), values[1]);

            return new UnitValue(actualValue, unitType);
        }

        /// <summary>
        /// Converts a value. 
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetTypes">The array of types to convert to. The array length indicates the number and types of values that are suggested for the method to return.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// An array of values that have been converted from the target value back to the source values.
        /// </returns>
        /// <exception cref="ArgumentException"/>
        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Anything that is not a UnitValue, including null, is rejected instead of being
            // pushed back into the sources.
            UnitValue unitValue = value as UnitValue;
            if (unitValue == null)
            {
                throw new ArgumentException();
            }

            // The returned order matches Convert, number first and unit second, so each value goes
            // back to the binding it came from.
            return new object[] { unitValue.Value, unitValue.UnitType };
        }
    }
    #endregion // UnitValueToDoubleAndUnitTypeConverter
}
