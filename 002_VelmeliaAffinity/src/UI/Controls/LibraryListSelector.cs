using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Provides the mechanism for selecting which DataTemplate to use at runtime for a library page.
    /// </summary>
    public class LibraryListSelector : DataTemplateSelector
    {
        /// <summary>
        /// Selects the DataTemplate to use for the given library page
        /// </summary>
        /// <param name="item">The data object being displayed</param>
        /// <param name="container">The UI element being used to render item</param>
        /// <returns>The DataTemplate to use for the specified library page.</returns>
        public override DataTemplate SelectTemplate(Object item, DependencyObject container)
        {
            // The cast throws for any item that is not a LibraryPageDataSource. A null item passes
            // and gets no template.
            LibraryPageDataSource data = (LibraryPageDataSource)item;

            if (data == null) return null;
            if (data.IsListMode)
                return GetDataTemplate(container as FrameworkElement, "Grid_Template");
            else
                return GetDataTemplate(container as FrameworkElement, "Icon_Template");
        }

        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            object resource = null;
            try
            {
                // FindResource throws on a missing key, and a null container throws too. The catch
                // turns both into a null template.
                resource = resourceName != null ? control.FindResource(resourceName) : null;
            }
            catch (Exception)
            {

            }
            return resource as DataTemplate;
        }
    }
}
