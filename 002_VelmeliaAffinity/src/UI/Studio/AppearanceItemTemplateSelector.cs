/*
 * Chooses the display template for each AppearanceItem by looking up a resource named after its
 * ItemType, resolved from the container element.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public class AppearanceItemTemplateSelector : TemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            AppearanceItem appearanceItem = (AppearanceItem)item;
            // An ItemType of Text, for example, looks up the resource key "TextTemplate"; a null
            // or non-AppearanceItem item throws here.
            return GetDataTemplate(container as FrameworkElement, $"{appearanceItem.ItemType}Template");
        }

        /// <summary>
        /// Looks up a resource by name.
        /// </summary>
        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            object resource = null;

            // Any lookup failure, such as a missing key or a null control, is swallowed, so the
            // result is then null, as it is for a resource that is not a DataTemplate.
            try
            {
                resource = resourceName != null ? control.FindResource(resourceName) : null;
            }
            catch (Exception)
            {
            }

            return resource as DataTemplate;
        }
    }
}
