/*
 * Picks a data template for a TypeModel item by looking up a resource whose key is the item's
 * string form followed by "Template", searched from the container element. Any other item, or a
 * failed lookup, yields no template.
 */
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	public class ColourEditorTypeModelSelector : DataTemplateSelector
	{
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
            if (item is TypeModel)
            {
                TypeModel typeModel = (TypeModel)item;

                // For an item whose string form is "Basic", the key looked up is "BasicTemplate".
                return GetDataTemplate(container as FrameworkElement, string.Format("{0}Template", typeModel));
            }
            return null;
		}

        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            object res = null;
            // A missing key, or a container that is not a FrameworkElement, ends up here and
            // returns null rather than throwing.
            try
            {
                res = resourceName != null ? control.FindResource(resourceName) : null;
            }
            catch (Exception)
            {
            }
            return res as DataTemplate;
        }
    }
}
