using System.Windows;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    ///     A virtualized panel for square tiles.
    /// </summary>
    internal class VirtualizingTilePanel : VirtualizingWrapPanel
    {
        /// <summary>
        ///     Represents the DependencyProperty for ChildSize.
        /// </summary>
        public static readonly DependencyProperty ChildSizeProperty =
            DependencyProperty.RegisterAttached(nameof(ChildSize),
                typeof(double),
                typeof(VirtualizingTilePanel),
                new FrameworkPropertyMetadata(200.0,
                    FrameworkPropertyMetadataOptions.AffectsMeasure |
                    FrameworkPropertyMetadataOptions.AffectsArrange,
                    OnChildSizeChanged));

        /// <summary>
        ///     Gets/sets the size of the child tiles in the panel.
        /// </summary>
        public double ChildSize
        {
            // Defaults to 200.0, and any change triggers both a new measure and a new arrange
            // pass.
            get => (double)GetValue(ChildSizeProperty);
            set => SetValue(ChildSizeProperty, value);
        }

        /// <summary>
        ///     Called when ChildSize has been changed.
        /// </summary>
        private static void OnChildSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = (VirtualizingTilePanel)d;
            var oldChildSize = (double)e.OldValue;
            // Reads the effective value rather than e.NewValue, so any coercion applied on the
            // property is what reaches the handler.
            var newChildSize = panel.ChildSize;
            panel.OnChildSizeChanged(oldChildSize, newChildSize);
        }

        /// <summary>
        ///     Called when the size of the child tiles has been changed.
        /// </summary>
        /// <param name="oldChildSize">Size of the old child.</param>
        /// <param name="newChildSize">Size of the new child.</param>
        protected virtual void OnChildSizeChanged(double oldChildSize, double newChildSize)
        {
            // Tiles are always square: the one ChildSize value sets both width and height. The old
            // size is unused here but passed so overrides can compare, for example 200 growing to
            // 240.
            DesiredChildSize = new Size(ChildSize, ChildSize);
        }
    }
}
