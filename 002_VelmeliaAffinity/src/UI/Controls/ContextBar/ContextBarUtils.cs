/*
 * Defines an attached boolean property that, on any change of its value on a FrameworkElement,
 * subscribes a preview left-button handler to that element. When the element is clicked, the
 * handler finds the enclosing ContextBar, works out which item holds the element, and passes the
 * element to an IStepperClient found in the following item's container.
 */
using Velmelia.Windows.UI;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls.ContextBar
{
    public static class ContextBarUtils
    {

        public static readonly DependencyProperty AutoPairingProperty =
            DependencyProperty.RegisterAttached("AutoPairing", typeof(bool), typeof(ContextBarUtils), new UIPropertyMetadata(false, OnAutoPairingChanged));

        //Getter
        public static Boolean GetAutoPairing(DependencyObject target)
        {
            return (Boolean)target.GetValue(AutoPairingProperty);
        }
        //Setter
        public static void SetAutoPairing(DependencyObject target, Boolean value)
        {
            target.SetValue(AutoPairingProperty, value);
        }
        public static void OnAutoPairingChanged(DependencyObject dO, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement fE = dO as FrameworkElement;
            if (fE != null)
            {
                fE.PreviewMouseLeftButtonDown += Pair_PreviewMouseLeftButtonDown;
            }
        }

        private static void Pair_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement fE = sender as FrameworkElement;
            if (fE == null) { return; }

            var contextBar = fE.FindVisualAncestorOfType<ContextBar>();
            if (contextBar != null)
            {
                // The parent is taken as the item container; if it is not one, IndexFromContainer
                // gives -1, so index + 1 is 0 and the first item is used.
                int index = contextBar.ItemContainerGenerator.IndexFromContainer(fE.GetVisualOrLogicalParent());
                // A click in the last item has no following item, so nothing is paired.
                if (index + 1 < contextBar.ItemContainerGenerator.Items.Count)
                {
                    // ContainerFromIndex gives null for an ungenerated container, which fails the
                    // ContentPresenter check below.
                    DependencyObject nextItemContainer = contextBar.ItemContainerGenerator.ContainerFromIndex(index + 1);
                    if (nextItemContainer is ContentPresenter)
                    {
                        IStepperClient stepperClient = null;
                        // The client is either the first child of a StackPanel that is the
                        // presenter's first child, or the presenter's first child itself.
                        StackPanel containerPanel = VisualTreeHelper.GetChild(nextItemContainer, 0) as StackPanel;
                        if (containerPanel != null)
                        {
                            stepperClient = VisualTreeHelper.GetChild(containerPanel, 0) as IStepperClient;
                        }
                        else
                        {
                            stepperClient = VisualTreeHelper.GetChild(nextItemContainer, 0) as IStepperClient;
                        }
                        if (stepperClient != null)
                        {
                            stepperClient.AttachPairedElement(fE);
                        }
                    }

                }
            }

        }
    }
}
