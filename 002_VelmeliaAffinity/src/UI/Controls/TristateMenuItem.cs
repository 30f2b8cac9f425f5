using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Velmelia.Affinity.UI.Controls
{
    class TristateMenuItem : MenuItem
    {
        /// <summary>
        /// Gets or sets whether the menu item is checked.
        /// A null value indicates the item is in an indeterminate state.
        /// </summary>
        public bool? IsCheckedTristate
        {
            get => (bool?)GetValue(IsCheckedTristateProperty);
            // SetCurrentValue keeps any binding or style on the property in place, so setting the
            // value from code does not break a bound checked state.
            set => SetCurrentValue(IsCheckedTristateProperty, value);
        }

        public static DependencyProperty IsCheckedTristateProperty =
            DependencyProperty.Register(nameof(IsCheckedTristate), typeof(bool?), typeof(TristateMenuItem));
    }
}
