/*
 * Chooses the container template for each menu entry: a WorkspaceMenuItem gets a DataTemplate
 * looked up by resource key from the parent ItemsControl, and any other item, or a missing parent,
 * falls back to the base selector.
 */
using Velmelia.Affinity.Workspaces;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI
{
    class MenuItemContainerTemplateSelector
            : ItemContainerTemplateSelector
    {
        public override DataTemplate SelectTemplate(
                object item,
                ItemsControl parentItemsControl)
        {
            if (item is WorkspaceMenuItem && parentItemsControl != null)
            {
                WorkspaceMenuItem menuItem = (WorkspaceMenuItem)item;
                FrameworkElement e = parentItemsControl;

                string templateKey = "MenuItemContainerTemplate";

                // A separator overrides any custom Template key, and a null or empty Template
                // keeps the default key.
                if (menuItem.IsSeparator)
                    templateKey = "MenuItemContainerSeparatorTemplate";
                else if (!string.IsNullOrEmpty(menuItem.Template))
                    templateKey = menuItem.Template;

                object resourceTemplate = e.FindResource(templateKey);

                // FindResource throws when the key is not found, while a resource of another type
                // becomes null here.
                return resourceTemplate as DataTemplate;
            }

            return base.SelectTemplate(item, parentItemsControl);
        }
    }
}
