/*
 * Chooses a DataTemplate for a PinningDataSource.Page value by looking up a named resource from
 * the container's resource scope. Unpin, Float and Inline each map to their own template, and any
 * other value falls back to the unpin template. A failed lookup yields null rather than an
 * exception.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    // Allows us to have a custom template based on which page is active
    public class PinningPageSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
                return null;

            // Unboxing cast: an item that is not a Page throws InvalidCastException.
            switch ((PinningDataSource.Page)item)
            {
                case PinningDataSource.Page.Unpin:
                    return GetDataTemplate(container as FrameworkElement, "UnpinPage");
                case PinningDataSource.Page.Float:
                    return GetDataTemplate(container as FrameworkElement, "FloatPage");
                case PinningDataSource.Page.Inline:
                    return GetDataTemplate(container as FrameworkElement, "InlinePage");

                // Catches values outside the three named members, such as an undefined integer
                // cast to Page.
                default:
                    return GetDataTemplate(container as FrameworkElement, "UnpinPage");
            }
        }
        
        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            object resource = null;
            try
            {
                // FindResource throws when the key is missing, and a container that is not a
                // FrameworkElement leaves control null; both are caught below.
                resource = resourceName != null ? control.FindResource(resourceName) : null;
            }
            catch (Exception)
            {
                // swallow any exception as we simply want to treat as null if resource not found
            }
            // A resource of another type also becomes null here.
            return resource as DataTemplate;
        }
    }
}
