using System.Windows;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// The end of a drag of a window: where the pointer stood, and whether the drag completed
    /// (false when it was given up).
    /// </summary>
    public class DragAbsoluteCompletedEventArgs : DragAbsoluteEventArgs
    {
        public DragAbsoluteCompletedEventArgs(RoutedEvent routedEvent, Point screenPoint, bool isCompleted)
            : base(routedEvent, screenPoint)
        {
            IsCompleted = isCompleted;
        }

        public bool IsCompleted { get; private set; }
    }
}
