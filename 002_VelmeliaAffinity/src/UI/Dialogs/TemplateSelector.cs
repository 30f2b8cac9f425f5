/*
 * Chooses a template for each combo box entry: font-family entries get the family template and all
 * others get the default, each found by resource key through the container element.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Dialogs
{
    public class TemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Returns DataTemplate corresponding to the type of data (that is, the type of ComboBoxContext.Item)
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
                return null;

            // The cast throws InvalidCastException for any item that is not a
            // ComboBoxContextBarItem.Item.
            ComboBoxContextBarItem.Item comboBoxItem = (ComboBoxContextBarItem.Item)item;
            bool isFontFamilyItem = comboBoxItem is Velmelia.Interop.Persona.UserInterface.FontFamilyComboBoxContextBarItem.FamilyComboBoxContextBarItem;

            if (isFontFamilyItem)
                return GetDataTemplate(container as FrameworkElement, $"FontCombo_FamilyTemplate");

            return GetDataTemplate(container as FrameworkElement, $"FontCombo_DefaultTemplate");
        }

        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            // A container that is not a FrameworkElement arrives here as null, so no template is
            // chosen.
            if (control == null)
                return null;

            object resource = null;
            try
            {
                resource = resourceName != null ? control.FindResource(resourceName) : null;
            }
            catch (System.Exception)
            {
                // Yuck: sometimes control.FindResource() throws because resource is not found
            }

            // A resource that is absent or is not a DataTemplate yields null.
            return resource as DataTemplate;
        }
    }
}
