using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Switches the content of the colour chooser tabs based on whichever radio button (mode) has been set in the radio buttons down the left.
    /// </summary>
    public class ColourChooserTypeModelSelector : DataTemplateSelector
    {
        /// <summary>
        /// Picks the tab layout for a Box value. Any other item, or a Box value not listed, gives
        /// null, so WPF falls back to its default presentation.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is Box cbox)
            {
                // Use switch over enum, retrieve data template from resource dictionary, return template
                switch (cbox)
                {
                    // The three single-channel boxes share one layout; only the wheel and the
                    // slider spaces get their own templates.
                    case Box.Hue:
                    case Box.Saturation:
                    case Box.Lightness:
                        return GetDataTemplate(container as FrameworkElement, "BoxesTemplate");
                    case Box.HSLColourWheel:
                        return GetDataTemplate(container as FrameworkElement, "WheelTemplate");
                    case Box.RGB: 
                    case Box.HSL:
                    case Box.CMYK:
                        return GetDataTemplate(container as FrameworkElement, "SlidersTemplate");
                }
            }

            return null;
        }

        /// <summary>
        /// Looks the template up from the container upwards, so the named resources must be
        /// reachable from where the tab is hosted.
        /// </summary>
        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            object template = null;
            try
            {
                // FindResource throws when the key is missing; that is swallowed here and null is
                // returned instead. A null container also ends up as null.
                template = resourceName != null ? control.FindResource(resourceName) : null;
            }
            catch (Exception)
            {
                // Note: Ignore exceptions
            }

            return template as DataTemplate;
        }
    }
}
