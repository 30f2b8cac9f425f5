/*
 * Chooses a DataTemplate for a GenAIHelpPage.Pages value by looking up a resource named after that
 * value.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{

    public class PageTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is GenAIHelpPage.Pages)
            {
                GenAIHelpPage.Pages page = (GenAIHelpPage.Pages)item;
                // The key is the enum name plus Template, so Pages.Ask looks up AskTemplate. Any
                // other kind of item gets no template.
                return GetDataTemplate(container as FrameworkElement, $"{page.ToString()}Template");
            }

            return null;
        }

        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            object dataTemplate = null;

            // A missing resource, or a container that is not a FrameworkElement, raises an
            // exception here. The exception is swallowed and the method returns null.
            try
            {
                dataTemplate = resourceName == null ? null : control.FindResource(resourceName);
            }
            catch (Exception)
            {
                // Unsupported resourceName, no other action required
            }

            return dataTemplate as DataTemplate;
        }
    }

}
