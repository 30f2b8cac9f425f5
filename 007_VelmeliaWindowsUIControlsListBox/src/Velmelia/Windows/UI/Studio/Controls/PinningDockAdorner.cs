using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// A button of a pinning adorner window: it stands for one direction of the element that the
    /// window adorns. Its look comes from the style keyed by its type.
    /// </summary>
    public class PinningDockAdorner : Control
    {
        public static readonly DependencyProperty AdornedElementProperty =
            DependencyProperty.Register(nameof(AdornedElement), typeof(FrameworkElement), typeof(PinningDockAdorner),
                new PropertyMetadata(null, OnContentChanged));

        public static readonly DependencyProperty DockDirectionProperty =
            DependencyProperty.Register(nameof(DockDirection), typeof(DockDirection), typeof(PinningDockAdorner),
                new PropertyMetadata(DockDirection.None, OnContentChanged));

        static PinningDockAdorner()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PinningDockAdorner), new FrameworkPropertyMetadata(typeof(PinningDockAdorner)));
        }

        public FrameworkElement AdornedElement
        {
            get { return (FrameworkElement)GetValue(AdornedElementProperty); }
            set { SetValue(AdornedElementProperty, value); }
        }

        public DockDirection DockDirection
        {
            get { return (DockDirection)GetValue(DockDirectionProperty); }
            set { SetValue(DockDirectionProperty, value); }
        }

        /// <summary>
        /// Brings the adorner up to date with the element it adorns; derived adorners take what
        /// they show from it.
        /// </summary>
        protected virtual void UpdateContentCore()
        {
        }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PinningDockAdorner)d).UpdateContentCore();
        }
    }
}
