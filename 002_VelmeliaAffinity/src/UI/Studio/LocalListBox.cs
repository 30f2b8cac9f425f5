using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Custom implementation of the standard <see cref="System.Windows.Controls.ListBox"/> to ensure correct
    /// initialisation of styles for the item containers.
    /// </summary>
    public class LocalListBox : ListBox
    {
        /// <summary>
        /// Initialises the statics.
        /// </summary>
        static LocalListBox()
        {
            // The theme looks up a style keyed by LocalListBox rather than ListBox.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(LocalListBox), new FrameworkPropertyMetadata(typeof(LocalListBox)));
        }


        /// <summary>
        /// Creates the container object that holds an item.
        /// </summary>
        /// <returns>An instance of the <see cref="LocalListBoxItem"/>.</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Generated containers are LocalListBoxItem, so they get that type's own style key.
            return new LocalListBoxItem();
        }

        /// <summary>
        /// Suppresses the default handling of mouse capture changes in this list
        /// </summary>
        /// <param name="e">not used</param>
        protected override void OnIsMouseCapturedChanged(DependencyPropertyChangedEventArgs e)
        {
            // Base is not called, so ListBox's own reaction to capture changes never runs for this
            // list.
            return;
        }
    }
}
