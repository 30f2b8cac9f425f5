/*
 * WPF value converter between TriState and bool. Convert gives true only for TriState.On, and
 * ConvertBack turns true into the TriState with value 0 and false into the one with value 1.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;

namespace Velmelia.Interop.Persona.Data
{
    public class TriStateToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public TriStateToBooleanConverter()
        {
        }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing throws if value is null or holds an incompatible boxed type.
            var returnValue = (TriState)value == TriState.On;
            return returnValue;
        }
        
        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var returnValue = (TriState)((bool)value ? 0 : 1);
            return returnValue;
        }
    }
}
