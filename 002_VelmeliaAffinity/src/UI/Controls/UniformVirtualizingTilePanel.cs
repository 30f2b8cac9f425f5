using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Wrap panel which lays out tiles with the same dimensions in a grid based upon their content alignment horizontally
    /// </summary>
    internal class UniformVirtualizingTilePanel : VirtualizingWrapPanel
    {
        /// <summary>
        /// Gets or sets horizontal alignment of child items' content within their allocated space
        /// </summary>
        public HorizontalAlignment HorizontalContentAlignment
        {
            get { return (HorizontalAlignment)GetValue(HorizontalContentAlignmentProperty); }
            set { SetValue(HorizontalContentAlignmentProperty, value); }
        }

        /// <summary>
        /// Both layout passes re-run when the alignment changes, because CalculateChildSize reads
        /// it to pick the tile width.
        /// </summary>
        public static readonly DependencyProperty HorizontalContentAlignmentProperty =
            DependencyProperty.Register("HorizontalContentAlignment", typeof(HorizontalAlignment), typeof(UniformVirtualizingTilePanel), 
                new FrameworkPropertyMetadata(HorizontalAlignment.Stretch, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange));

        /// <summary>
        /// Gets or sets size of child items
        /// </summary>
        public Size ChildSize
        {
            get { return (Size)GetValue(ChildSizeProperty); }
            set { SetValue(ChildSizeProperty, value); }
        }

        /// <summary>
        /// The default tile is 200 x 200. The change callback copies the value into
        /// DesiredChildSize, which the base panel uses for row count and child measurement.
        /// </summary>
        public static readonly DependencyProperty ChildSizeProperty =
            DependencyProperty.Register("ChildSize", typeof(Size), typeof(UniformVirtualizingTilePanel), 
                new FrameworkPropertyMetadata(new Size(200, 200), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange, OnChildSizeChanged));

        private static void OnChildSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var that = (UniformVirtualizingTilePanel)d;
            var oldValue = (Size)e.OldValue;
            var newValue = that.ChildSize;
            that.OnChildSizeChanged(oldValue, newValue);
        }

        /// <summary>
        /// Provides additional handling for when the ChildSize property is changed
        /// </summary>
        /// <param name="oldChildSize">The original value of the ChildSize property</param>
        /// <param name="newChildSize">The current value of the ChildSize property</param>
        protected virtual void OnChildSizeChanged(Size oldChildSize, Size newChildSize)
        {
            // DesiredChildSize is a plain property, so it has to be copied here. The base
            // MeasureOverride compares it with the size last measured and remeasures every visible
            // child when they differ.
            DesiredChildSize = ChildSize;
        }

        /// <summary>
        /// Calculates the size of each child item of this panel based upon its available size and the number of items that it can display per row
        /// </summary>
        /// <param name="finalSize">The final size available to the panel to calculate child size</param>
        /// <param name="childrenPerRow">The maximum number of child items to display horizontally</param>
        /// <returns>Size calculated from the panel's child content area and its available space</returns>
        protected override Size CalculateChildSize(Size finalSize, int childrenPerRow)
        {
            // Left keeps each tile at its desired width. Every other alignment, including the
            // default Stretch, shares the full row width evenly. For example, a width of 650 with
            // ChildSize width 200 fits Floor(650 / 200) = 3 per row, so each tile is 216.67 wide.
            switch(HorizontalContentAlignment)
            {
                case HorizontalAlignment.Left:
                    return new Size(DesiredChildSize.Width, DesiredChildSize.Height);
                default:
                    return new Size(finalSize.Width / childrenPerRow, DesiredChildSize.Height);
            }
        }
    }
}
