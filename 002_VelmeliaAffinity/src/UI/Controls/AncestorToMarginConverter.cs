/*
 * Turns an Ancestor into a WPF margin for one-way binding: a left offset of 1, a negative top
 * unless the ancestor is last, and a negative bottom that grows with its overlap.
 */
using Velmelia.Interop.Persona.Data;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Controls
{
    public class AncestorToMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var ascestor = (Ancestor)value;
            // Example: TwoBottom and not last gives (1, -1, 0, -3); any overlap not listed gets no
            // bottom offset.
            if (ascestor.Overlap == AncestorOverlap.OneBottom)
                return new Thickness(1, ascestor.IsLast ? 0 : -1, 0, -1);
            else if (ascestor.Overlap == AncestorOverlap.TwoBottom)
                return new Thickness(1, ascestor.IsLast ? 0 : -1, 0, -3);
            else if (ascestor.Overlap == AncestorOverlap.ThreeBottom)
                return new Thickness(1, ascestor.IsLast ? 0 : -1, 0, -4);
            return new Thickness(1, ascestor.IsLast ? 0 : -1, 0, 0);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }
}
