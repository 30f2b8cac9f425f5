/*
 * Picks a splash DataTemplate for a stock provider item. It looks up a resource named after the
 * item's runtime type plus "_SplashTemplate" and returns null when none is found.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    public class StockSplashSelector : DataTemplateSelector
    {
        public StockSplashSelector()
        {
        }

        public override DataTemplate SelectTemplate(Object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }
            // For a TestProvider item the key becomes "TestProvider_SplashTemplate".
            IStockProvider stockProvider = (IStockProvider)item;
            return GetDataTemplate(container as FrameworkElement, String.Format("{0}_SplashTemplate", stockProvider.GetType().Name.ToString()));
        }

        /// <summary>
        /// FindResource searches upward from the container. The lookup's exception is swallowed,
        /// and a resource that isn't a DataTemplate also yields null.
        /// </summary>
        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            object dataTempalte = null;
            try {
                dataTempalte = (resourceName != null) ? control.FindResource(resourceName) : null;
            }
            catch(Exception) { }
            return (dataTempalte as DataTemplate);
        }
    }
}
