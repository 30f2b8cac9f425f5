using System;
using System.Globalization;
using System.Windows.Data;
using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona
{
    public partial class HSLToImageSourceConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        /// <summary>
        /// Binding is one way only; any attempt to write back throws.
        /// </summary>
        public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
