/*
 * Chooses a result's DataTemplate by looking up a resource key built from the result's search
 * type.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.SpotlightSearch
{
    public class SearchTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            SearchResult result = (SearchResult)item;

            // For example, a SearchType that prints as X resolves the key
            // "SearchResultTemplate_X".
            string resource = string.Format("SearchResultTemplate_{0}", result.SearchType.ToString());
            return GetDataTemplate(container as FrameworkElement, resource);
        }

        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            object resource = null;
            // Any lookup failure, such as a missing key or a null control, is caught, and the
            // method returns null. It also returns null when the resource found is not a
            // DataTemplate.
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
