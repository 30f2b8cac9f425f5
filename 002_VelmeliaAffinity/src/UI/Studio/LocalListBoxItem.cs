using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Custom implementation of standard <see cref="System.Windows.Controls.ListBoxItem"/> to ensure
    /// correct initialisation of additional properties like <see cref="DefaultStyleKeyProperty"/>.
    /// </summary>
    public class LocalListBoxItem : ListBoxItem
    {
        /// <summary>
        /// Static constructor.
        /// </summary>
        static LocalListBoxItem()
        {
            // The theme looks up a style keyed by LocalListBoxItem rather than ListBoxItem.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(LocalListBoxItem), new FrameworkPropertyMetadata(typeof(LocalListBoxItem)));
        }

        /// <summary>
        /// Called before the System.Windows.UIElement.MouseEnter event occurs.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            // Base is not called, so ListBoxItem's handling of the mouse entering an item is
            // skipped.
            return;
        }
    }
}
