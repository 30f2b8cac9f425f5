using System.Windows;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// A drag of a window, with the pointer's place on the screen in device pixels.
    /// </summary>
    public class DragAbsoluteEventArgs : RoutedEventArgs
    {
        public DragAbsoluteEventArgs(RoutedEvent routedEvent, Point screenPoint) : base(routedEvent)
        {
            ScreenPoint = screenPoint;
        }

        public Point ScreenPoint { get; private set; }
    }
}
