using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;

using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Win32;
using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona
{
    public partial class FillToRasterImageSourceConverter : IMultiValueConverter
    {
        #region Construction

        /// <summary>
        /// Construction
        /// </summary>
        public FillToRasterImageSourceConverter()
        {

        }

        #endregion

        #region IMultiValueConverter Members

        #region Public methods

        /// <summary>
        /// Convert back function
        /// </summary>
        /// <param name="value">Class instance object to convert</param>
        /// <param name="targetTypes">Class type that corresponds to value parameter</param>
        /// <param name="parameter">Unused</param>
        /// <param name="culture">Specific culture</param>
        /// <returns>Nothing; always throws</returns>
        public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Binding is one way only; any attempt to write back throws.
            throw new NotImplementedException();
        }



        #endregion
        #endregion
    }
}
