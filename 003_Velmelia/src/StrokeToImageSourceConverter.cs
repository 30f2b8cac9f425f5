using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

using System.Windows.Threading;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Win32;
using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Recolours and resizes a LineStyleRasterBitmap, supplied as values[2], to the width and
    /// height given in values[0] and values[1].
    /// </summary>
    public class StrokeToImageSourceConverter : IMultiValueConverter
    {
        #region Data members

        [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandlesCorrectly")]
        private System.ValueType m_colour = Colors.White;
        private double DeviceDpiX;
        private double DeviceDpiY;
        #endregion

        #region Construction

        /// <summary>
        /// Construction
        /// </summary>
        public StrokeToImageSourceConverter()
        {

        }

        #endregion

        #region Properties

        /// <summary>
        /// Colour
        /// </summary>
        public System.ValueType Colour
        {
            get
            {
                return m_colour;
            }
            set
            {
                m_colour = value;
            }
        }

        #endregion // Properties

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

           
            // Unboxing requires the bound sizes to be doubles; any other boxed type throws.
            double width = (double)values[0];
            double height = (double)values[1];


            UserInterface.LineStyleRasterBitmap bitmap = (UserInterface.LineStyleRasterBitmap)tempReturnObject;

            if (bitmap == null)
            {
                return null;
            }

            // The bitmap is changed in place, so every binding sharing this instance sees the new
            // colour and size.
            bitmap.SetLineColour(m_colour);
           

          
            // Unlike RasterBitmapResizeConverter there is no positive size check, so zero sizes
            // reach Resize. Scale uses the highest monitor scale so the preview stays sharp on any
            // screen.
            bitmap.Resize(MonitorCollection.Instance.GetMaximumScale(), (int)width, (int)height);
            GC.KeepAlive(this);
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
