/*
 * Picks a WPF style for each item in a layers list from resources reachable from the item's
 * container: LayersDataSourceItemEnc items get their own named style and every other item a base
 * style.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
    public class LayersTemplateSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is LayersDataSourceItemEnc)
            {
                return GetStyle(container as FrameworkElement, "LayersDataSourceItemEncStyle");
            }
            return GetStyle(container as FrameworkElement, "LayersDataSourceItemBaseStyle");
        }

        Style GetStyle(FrameworkElement control, string resourceName)
        {
            object resource = null;
            try
            {
                // A missing resource, or a container that is not a FrameworkElement, throws here;
                // the exception is swallowed and the selector returns null.
                resource = (resourceName != null) ? control.FindResource(resourceName) : null;
            }
            catch (System.Exception)
            {
            }
            return resource as Style;
        }
    }
}
