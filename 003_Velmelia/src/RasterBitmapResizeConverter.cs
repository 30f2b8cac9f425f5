using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using System.Windows.Threading;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Win32;
using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Converts a values array and RasterBitmap to a RasterBitmap resized to the required dimensions
    /// </summary>
    public class RasterBitmapResizeConverter : IMultiValueConverter
    {
        #region Construction

        /// <summary>
        /// Construction
        /// </summary>
        public RasterBitmapResizeConverter()
        {

        }

        #endregion

        #region IMultiValueConverter Members

        #region Public methods

        /// <summary>
        /// Convert function
        /// </summary>
        /// <param name="values">Array of values to convert:
        /// values[0] is the width of the intended output image,
        /// values[1] is the height of the intended output image</param>
        /// <param name="targetType">Class type that corresponds to value parameter</param>
        /// <param name="parameter">Unused</param>
        /// <param name="culture">Specific culture</param>
        /// <returns>Converted value or null if conversion not possible</returns>
        public virtual object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Returning null leaves the target without an image until layout supplies real sizes.
            if (values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
            {
                // do not convert if the dimensions of the target image are unknown
                return null;
            }
            
            var tempReturnObject = values[2];
            if (tempReturnObject == DependencyProperty.UnsetValue)
            {
                return null;
            }

            double width, height;

            width = (double)values[0];
            height = (double)values[1];

            // Rejects zero, negative and NaN sizes, since NaN fails both comparisons.
            if (!(width > 0 && height > 0))
            {
                return null;
            }

            // A value of the wrong type throws InvalidCastException; only null is handled below.
            var bitmap = (UserInterface.RasterBitmap)tempReturnObject;

            if (bitmap == null)
            {
                return null;
            }

           
            // Resizes the shared bitmap in place using the highest monitor scale; fractional sizes
            // are truncated, so 31.9 gives 31.
            bitmap.Resize(MonitorCollection.Instance.GetMaximumScale(), (int)width, (int)height);
            return bitmap;
        }

        /// <summary>
        /// Convert back function
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="targetTypes">Class type that corresponds to value parameter</param>
        /// <param name="parameter">Unused</param>
        /// <param name="culture">Specific culture</param>
        /// <returns>Nothing; always throws</returns>
        public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion

        #endregion
    }
}
