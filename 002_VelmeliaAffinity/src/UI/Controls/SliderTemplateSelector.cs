/*
 * Chooses the slider data template for a ColourSpace item by finding the resource named after that
 * colour space with the suffix "_Sliders".
 */
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	public class SliderTemplateSelector : DataTemplateSelector
	{
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
            if (item == null)
            {
                return null;
            }

            // The item is cast directly, so any non-null item must be a ColourSpace.
            ColourSpace colourSpace = (ColourSpace)item;
            // For a colour space whose string form is "Lab", the key is "Lab_Sliders".
            return GetDataTemplate(container as FrameworkElement, colourSpace.ToString() + "_Sliders");
		}

        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            object res = null;
            // A missing resource or a container that is not a FrameworkElement gives null here
            // instead of an exception.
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
