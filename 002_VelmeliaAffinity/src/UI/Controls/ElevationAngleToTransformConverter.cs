using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The elevation angle to transform converter.
    /// </summary>
    public sealed class ElevationAngleToTransformConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>An object.</returns>
        public object Convert(object[] values, Type targetType, object parameter, 
            CultureInfo culture)
        {
            // Both bindings must have produced doubles. An unset value such as
            // DependencyProperty.UnsetValue will throw on the cast.
            double elevation = (double)values[0];
            double height = (double)values[1];

            var result = new TransformGroup();
            // This simplifies to -height * elevation / 180. With height 180, elevation +45 moves
            // the indicator up 45 px from its centred position, and ±90 moves it to the top or
            // bottom edge.
            result.Children.Add(new TranslateTransform(
                0.0,
                height - (height * (elevation / 180.0) + height / 2.0) - height / 2.0));
            return result;
        }

        /// <summary>
        /// Converts the back using the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetTypes">The target types.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>An object array.</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
            CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
