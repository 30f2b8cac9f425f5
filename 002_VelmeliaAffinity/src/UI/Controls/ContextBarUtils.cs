/*
 * Provides an AutoPairing attached property for elements placed in a ContextBar. Setting the
 * property hooks a preview left-button handler on the element. On a click, the handler finds the
 * element's item container in the bar and then the container immediately after it. It looks for an
 * IStepperClient as that container's first visual child or as the first child of a StackPanel
 * there, and attaches the clicked element to it.
 */
using Velmelia.Windows.UI;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace Velmelia.Affinity.UI.Controls
{
    public static class ContextBarUtils
    {
        /// <summary>
        /// Defaults to false; the change callback is what wires up the click handler.
        /// </summary>
        public static readonly DependencyProperty AutoPairingProperty = DependencyProperty.RegisterAttached("AutoPairing",
                                                    typeof(bool), typeof(ContextBarUtils), new UIPropertyMetadata(false, OnAutoPairingChanged));
        public static bool GetAutoPairing(DependencyObject target)
        {
            return (bool)target.GetValue(AutoPairingProperty);
        }
        public static void SetAutoPairing(DependencyObject target, bool value)
        {
            target.SetValue(AutoPairingProperty, value);
        }
        public static void OnAutoPairingChanged(DependencyObject dO, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)dO;
            if (element != null)
                element.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(Pair_PreviewMouseLeftButtonDown);
        }
        static void Pair_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)sender;
            if (element == null)
                return;
            // The element must sit inside a ContextBar in the visual tree; otherwise the click
            // does nothing.
            ContextBar contextBar = (element as DependencyObject).FindVisualAncestorOfType<ContextBar>();
            if (contextBar != null)
            {
                // For an element whose parent container is at index 2, the bar's container at
                // index 3 is examined, provided the bar holds at least 4 items.
                int index = contextBar.ItemContainerGenerator.IndexFromContainer(
                    (element as DependencyObject).GetVisualOrLogicalParent()
                    );
                if (index + 1 < contextBar.ItemContainerGenerator.Items.Count)
                {
                    ContentPresenter presenter = (ContentPresenter)contextBar.ItemContainerGenerator.ContainerFromIndex(index + 1);
                    if (presenter != null)
                    {
                        IStepperClient client = null;
                        // Only child 0 is inspected at each level, so the stepper has to be the
                        // first visual child of the presenter or of its StackPanel.
                        StackPanel panel = VisualTreeHelper.GetChild(presenter, 0) as StackPanel;
                        if (panel != null)
                        {
                            client = VisualTreeHelper.GetChild(panel, 0) as IStepperClient;
                        }
                        else
                        {
                            client = VisualTreeHelper.GetChild(presenter, 0) as IStepperClient;
                        }
                        if (client != null)
                            client.AttachPairedElement(element);
                    }
                }
            }
        }
    }
}
