using System.Windows;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// A dock site adorner button: highlighted while the dragged window is over it.
    /// </summary>
    public class DockSiteAdorner : PinningDockAdorner
    {
        public static readonly DependencyProperty IsHighlightedProperty =
            DependencyProperty.Register(nameof(IsHighlighted), typeof(bool), typeof(DockSiteAdorner),
                new PropertyMetadata(false));

        public bool IsHighlighted
        {
            get { return (bool)GetValue(IsHighlightedProperty); }
            set { SetValue(IsHighlightedProperty, value); }
        }
    }
}
