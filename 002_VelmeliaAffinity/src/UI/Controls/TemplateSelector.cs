using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    public class TemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// When overridden in a derived class, returns a <see cref="T:System.Windows.DataTemplate" /> based on custom logic.
        /// </summary>
        /// <param name="item">The data object for which to select the template.</param>
        /// <param name="container">The data-bound object.</param>
        /// <returns>
        /// Returns a <see cref="T:System.Windows.DataTemplate" /> or null. The default value is null.
        /// </returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
                return null;

            // The item is unboxed as RegControlMode, so any other non-null item type throws here;
            // every mode other than Embedded picks the standalone template.
            if ((RegControlMode)item == RegControlMode.Embedded)
            {
                return GetDataTemplate(container as FrameworkElement, "Embedded_Template");
            }
            else
            {
                return GetDataTemplate(container as FrameworkElement, "Standalone_Template");
            }
        }

        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            if (control == null)
            {
                return null;
            }

            object obj = null;
            try
            {
                // FindResource searches up the element and application resources and throws when
                // the key is missing; the catch turns that into a null template.
                obj = resourceName != null ? control.FindResource(resourceName) : null;
            }
            catch (Exception)
            {
            }

            return obj as DataTemplate;
        }
    }
}
