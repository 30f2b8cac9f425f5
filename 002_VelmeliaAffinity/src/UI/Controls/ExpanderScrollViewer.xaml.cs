/*
 * Lets a nested scroll viewer handle each mouse wheel turn itself, then pass the same turn on to
 * its visual parent so outer containers scroll too.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
    public class ExpanderScrollViewer : ScrollViewer
    {
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);

            // A fresh event is raised because the base call may already have marked the original
            // one handled.
            var other = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                            {
                                RoutedEvent = MouseWheelEvent,
                                Source = e.Source
                            };

            var parent = VisualTreeHelper.GetParent(this) as UIElement;
            parent?.RaiseEvent(other);

        }
    }
}
