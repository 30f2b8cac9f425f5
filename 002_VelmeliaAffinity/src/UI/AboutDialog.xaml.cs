/*
 * Shows the About box, whose content template is chosen per product. The selector builds a
 * resource key from the current application's product ID and looks it up from the container
 * element, returning null when nothing is found.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Management;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona;
using WinIntPtr = System.IntPtr;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Threading;

namespace Velmelia.Affinity.UI
{
    /// <summary>
    /// The About box. Its content is the layout that <see cref="AboutTemplateSelector"/> picks for
    /// the product, shown over the dialog itself.
    /// </summary>
    public partial class AboutDialog : Velmelia.Affinity.UI.Dialogs.AffinityDialog
    {
        public AboutDialog(bool isModeless)
        {
            InitializeComponent();
        }
    }

    public class AboutTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var dialog = (AboutDialog)item;

            // The key is the product ID's string form followed by "Template", so an ID that prints
            // as X looks up "XTemplate".
            return GetDataTemplate(container as FrameworkElement, $"{Application.Current.GetProductID().ToString()}Template");
        }

        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            object resource = null;

            // FindResource throws when the key is missing, and a null control also throws here;
            // both are caught, so the caller gets null instead of an exception.
            try
            {
                resource = resourceName == null ? null : control.FindResource(resourceName);
            }
            catch (Exception)
            { }

            return resource as DataTemplate;
        }
    }
}
