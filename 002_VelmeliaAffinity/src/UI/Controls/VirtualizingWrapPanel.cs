/*
 * A virtualizing panel that lays out equally sized children in rows that wrap, and acts as its own
 * vertical scroller through IScrollInfo. Measure computes the children per row and the child size,
 * updates extent and viewport, derives the visible item range from the vertical offset, and
 * realizes and measures only those containers. When AutoRecycle is set, it also removes the
 * containers outside that range. Arrange places each realized child in its row and column, shifted
 * up by the offset. Every vertical scroll method goes through SetVerticalOffset, which clamps the
 * offset and invalidates measure so the next pass realizes the new range. Horizontal scrolling
 * does nothing.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// WrapPanel which virtualises children
    /// </summary>
    internal abstract class VirtualizingWrapPanel : VirtualizingPanel, IScrollInfo
    {
        /// <summary>
        /// The DesiredChildSize seen by the previous measure. A difference forces every child in
        /// the visible range to be re-measured, not only newly realized ones.
        /// </summary>
        private Size oldDesiredSize;

        #region Attached properties

        // XAML usage: <VirtualizingWrapPanel VirtualizingWrapPanel.AutoRecycle="True" ... />

        public static readonly DependencyProperty AutoRecycleProperty = DependencyProperty.RegisterAttached("AutoRecycle", typeof(bool),
            typeof(VirtualizingWrapPanel), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange));

        #endregion

        /// <summary>
        /// Gets or sets whether children will have their data recycled and virtualized
        /// </summary>
        public bool AutoRecycle
        {
            // The property is registered as attached but is read from the panel itself, so it must
            // be set on the panel.
            get { return (bool)GetValue(AutoRecycleProperty); }
            set { SetValue(AutoRecycleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size of the children in this panel
        /// </summary>
        protected Size DesiredChildSize { get; set; }

        /// <summary>
        /// Gets or sets the calculated size of the children in this panel
        /// </summary>
        protected Size CalculatedChildSize { get; set; }

        /// <summary>
        /// Scrolls by whole rows so that the row holding the item is fully inside the viewport.
        /// </summary>
        protected override void BringIndexIntoView(int index)
        {
            base.BringIndexIntoView(index);

            // Row index times row height gives the row's top. Example: a 650×500 viewport,
            // 200-wide desired children and 200-high calculated children give 3 per row, so index
            // 7 falls in row 2 and scrollOffset is 400.
            var scrollOffset = CalculatedChildSize.Height * (index / CalculateChildrenPerRow(new Size(_viewport.Width, _viewport.Height)));
            // A row above the viewport is aligned to the viewport's top edge.
            if (scrollOffset < VerticalOffset)
            {
                SetVerticalOffset(scrollOffset);
            }
            else if (scrollOffset >= VerticalOffset + (((int)(_viewport.Height / CalculatedChildSize.Height)) * CalculatedChildSize.Height))
            {
                // A row at or below the last fully visible row is aligned to the bottom edge.
                // Continuing the example at offset 0: floor(500/200)=2 whole rows gives a
                // threshold of 400, 400≥400 holds, and the new offset is 400−500+200=100, so the
                // row ends exactly at 600.
                SetVerticalOffset(scrollOffset - _viewport.Height + CalculatedChildSize.Height);
            }
        }

        /// <summary>
        /// Clamps into [0, extent−viewport]. The lower bound is applied last, so content shorter
        /// than the viewport yields 0 (extent 300, viewport 500, offset 50 → −200 → 0).
        /// </summary>
        internal static double CoerceOffset(double offset, double extent, double viewport)
        {
            if (offset > extent - viewport)
            {
                offset = extent - viewport;
            }

            // coerce keeps the offset anchored to the end when things resize
            if (offset < 0)
            {
                offset = 0;
            }
            return offset;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // Must precede UpdateScrollInfo, because CalculateExtent multiplies by
            // CalculatedChildSize.
            CalculatedChildSize = CalculateChildSize(availableSize, CalculateChildrenPerRow(availableSize));

            // Must run before GetVisibleRange, which reads the _extent and _viewport set here.
            UpdateScrollInfo(availableSize);
            var ic = ItemsControl.GetItemsOwner(this);

            // With no owner or no items, nothing is generated and the panel asks for no space.
            if (ic == null || ic.HasItems == false)
            {
                return new Size();
            }

            var invalid = false;

            if (DesiredChildSize != oldDesiredSize)
            {
                oldDesiredSize = DesiredChildSize;
                invalid = true;
            }

            // Re-clamps the offset after the extent or viewport may have shrunk, for example when
            // items are removed, so the visible range does not start past the end.
            _offset.Y = CoerceOffset(_offset.Y, _extent.Height, _viewport.Height);

            int visibleIndexMin;
            int visibleIndexMax;
            GetVisibleRange(out visibleIndexMin, out visibleIndexMax);

            var children = InternalChildren;

            var generator = ItemContainerGenerator;
            // GenerateBatches is only on the concrete ItemContainerGenerator, hence the cast. It
            // groups the generation below into one batch.
            using (((ItemContainerGenerator)generator).GenerateBatches())
            {
                var position = generator.GeneratorPositionFromIndex(visibleIndexMin);
                // An Offset of 0 means the item is already realized at that child index. Otherwise
                // the position is relative to the preceding realized child, so the new container
                // belongs one slot later.
                var childIndex = position.Offset == 0 ? position.Index : position.Index + 1;

                // Passing true makes GenerateNext return an already realized first item instead of
                // skipping it, keeping itemIndex and childIndex in step.
                using (generator.StartAt(position, GeneratorDirection.Forward, true))
                {
                    for (var itemIndex = visibleIndexMin; itemIndex <= visibleIndexMax; ++itemIndex, ++childIndex)
                    {
                        bool newlyRealized;
                        var child = generator.GenerateNext(out newlyRealized) as UIElement;
                        if (child != null)
                        {
                            // Inserting at childIndex keeps InternalChildren in item order.
                            // ArrangeOverride and CleanUpItems rely on that order when they map
                            // child slots back to item indexes.
                            if (newlyRealized || !children.Contains(child))
                            {
                                if (childIndex >= children.Count)
                                {
                                    AddInternalChild(child);
                                }
                                else
                                {
                                    InsertInternalChild(childIndex, child);
                                }

                                generator.PrepareItemContainer(child);
                            }

                            // Children are measured with DesiredChildSize, not
                            // CalculatedChildSize. Children that are already realized are measured
                            // again only when the desired size has changed.
                            if (newlyRealized || invalid)
                            {
                                child.Measure(DesiredChildSize);
                            }
                        }
                    }
                }
            }

            // Without AutoRecycle, containers that scroll out of range stay realized and are still
            // arranged.
            if (AutoRecycle)
            {
                CleanUpItems(visibleIndexMin, visibleIndexMax);
            }

            // With an infinite available size this returns the full extent.
            return new Size(
                Math.Min(ExtentWidth, availableSize.Width),
                Math.Min(ExtentHeight, availableSize.Height));
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            var generator = ItemContainerGenerator;
            // Recomputed from the final size, which can differ from the size given to measure.
            var childrenPerRow = CalculateChildrenPerRow(finalSize);

            CalculatedChildSize = CalculateChildSize(finalSize, childrenPerRow);

            UpdateScrollInfo(finalSize);

            for (var intChildIndex = 0; intChildIndex < Children.Count; intChildIndex++)
            {
                var child = Children[intChildIndex];
                // Child slot i with offset 0 maps back to its item index, which decides the grid
                // cell.
                var itemIndex = generator.IndexFromGeneratorPosition(new GeneratorPosition(intChildIndex, 0));
                ArrangeChild(itemIndex, child, childrenPerRow);
            }

            return finalSize;
        }

        /// <summary>
        /// The base version ignores both arguments and keeps the subclass's desired size.
        /// </summary>
        protected virtual Size CalculateChildSize(Size finalSize, int childrenPerRow)
        {
            return DesiredChildSize;
        }

        /// <summary>
        /// Walks backwards so that removing a child does not shift the indexes still to be visited.
        /// The generator entry and the visual child are removed together to keep them aligned.
        /// </summary>
        private void CleanUpItems(int minDesiredGenerated, int maxDesiredGenerated)
        {
            var children = InternalChildren;
            var generator = (IRecyclingItemContainerGenerator) ItemContainerGenerator;

            for (var intChildIndex = children.Count - 1; intChildIndex >= 0; intChildIndex--)
            {
                var childGeneratorPos = new GeneratorPosition(intChildIndex, 0);
                var itemIndex = generator.IndexFromGeneratorPosition(childGeneratorPos);
                if (itemIndex < minDesiredGenerated || itemIndex > maxDesiredGenerated)
                {
                    generator.Remove(childGeneratorPos, 1);
                    RemoveInternalChildRange(intChildIndex, 1);
                }
            }
        }

        /// <summary>
        /// Added items need nothing here, because the next measure realizes whatever falls in
        /// range.
        /// </summary>
        protected override void OnItemsChanged(object sender, ItemsChangedEventArgs args)
        {
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                    // ItemUICount is the number of realized containers affected, so only visual
                    // children that exist are removed.
                    RemoveInternalChildRange(args.Position.Index, args.ItemUICount);
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // Scrolling to the top also invalidates measure, so the new items are realized
                    // from index 0.
                    SetVerticalOffset(0);
                    break;
            }
        }

        /// <summary>
        /// Calculates the extent of child items
        /// </summary>
        /// <param name="availableSize">The available size</param>
        /// <param name="itemCount">The number of items</param>
        /// <returns>Size of the extent</returns>
        private Size CalculateExtent(Size availableSize, int itemCount)
        {
            if (itemCount == 0)
                return new Size();

            // Width is the per-row count times the child width. Height is the row count times the
            // child height: 10 items at 3 per row and 200 high give ceil(10/3)=4 rows, which is
            // 800. Math.Max guards the infinite-width case, where the per-row count equals the
            // realized child count and can be 0.
            var childrenPerRow = CalculateChildrenPerRow(availableSize);

            // See how big we are
            return new Size(
                childrenPerRow * CalculatedChildSize.Width,
                CalculatedChildSize.Height * Math.Ceiling((double)itemCount / Math.Max(childrenPerRow, 1)));
        }

        /// <summary>
        /// Gets the range of the item indexes that are visible
        /// </summary>
        /// <param name="firstVisibleItemIndex">Out parameter - index of the first visible item</param>
        /// <param name="lastVisibleItemIndex">Out parameter - index of the last visible item</param>
        private void GetVisibleRange(out int firstVisibleItemIndex, out int lastVisibleItemIndex)
        {
            // Uses the extent width rather than the viewport, so the count matches the rows
            // CalculateExtent laid out.
            var childrenPerRow = CalculateChildrenPerRow(_extent);

            // Example: offset 250, child height 200, 3 per row. The first index is floor(1.25)·3=3
            // and the last is ceil(750/200)·3−1=11. The rows are sized by DesiredChildSize.Height
            // here but by CalculatedChildSize.Height in layout.
            firstVisibleItemIndex = ((int)Math.Floor(_offset.Y / DesiredChildSize.Height)) * childrenPerRow;
            lastVisibleItemIndex = ((int)Math.Ceiling((_offset.Y + _viewport.Height) / DesiredChildSize.Height) * childrenPerRow) - 1;

            var itemsControl = ItemsControl.GetItemsOwner(this);
            var itemCount = itemsControl.HasItems ? itemsControl.Items.Count : 0;
            
            // Clamps to the last item, which also covers a partly filled final row.
            if (lastVisibleItemIndex >= itemCount)
                lastVisibleItemIndex = itemCount - 1;
        }

        /// <summary>
        /// Gets the size of the child
        /// </summary>
        private Size GetChildSize()
        {
            return CalculatedChildSize;
        }

        private void ArrangeChild(int itemIndex, UIElement child, int childrenPerRow)
        {
            // Item 7 at 3 per row goes to row 2, column 1, at x=400 before the offset is applied.
            var rowIndex = itemIndex / childrenPerRow;
            var columnIndex = itemIndex % childrenPerRow;

            // Subtracting the vertical offset moves the content up as it scrolls. The horizontal
            // offset is not applied.
            child.Arrange(new Rect(columnIndex * CalculatedChildSize.Width, (rowIndex * CalculatedChildSize.Height) + (-1 * _offset.Y), CalculatedChildSize.Width, CalculatedChildSize.Height));
        }

        /// <summary>
        /// Calculates the maximum number of child elements to display per row
        /// </summary>
        /// <param name="availableSize">The available space to display child items</param>
        /// <returns>Maximum number of child items to display per row</returns>
        private int CalculateChildrenPerRow(Size availableSize)
        {
            int childrenPerRow;

            // See how many we can fit in
            if (availableSize.Width == double.PositiveInfinity)
            {
                // With unbounded width, every realized child goes in one row. This counts realized
                // containers, not items.
                childrenPerRow = Children.Count;
            }
            else
            {
                // At least one per row even when the width is narrower than a child: 650/200=3.25
                // gives 3, and 150/200 gives 1.
                childrenPerRow = Math.Max(1, (int)Math.Floor(availableSize.Width / DesiredChildSize.Width));
            }

            return childrenPerRow;
        }

        /// <summary>
        /// The scroll owner is told to refresh only when the extent or viewport actually changes.
        /// </summary>
        private void UpdateScrollInfo(Size availableSize)
        {
            var itemsControl = ItemsControl.GetItemsOwner(this);
            var itemCount = itemsControl.HasItems ? itemsControl.Items.Count : 0;
            
            // See how big we are
            var extent = CalculateExtent(availableSize, itemCount);

            if (extent != _extent)
            {
                _extent = extent;
                if (_owner != null)
                {
                    _owner.InvalidateScrollInfo();
                }
            }
            if (availableSize != _viewport)
            {
                _viewport = availableSize;

                // If viewport height is infinite, set it to the extent height
                if (double.IsInfinity(_viewport.Height))
                {
                    // With unbounded height the viewport equals the extent, so everything counts
                    // as visible and SetVerticalOffset pins the offset to 0.
                    _viewport.Height = extent.Height;
                }

                if (_owner != null)
                {
                    _owner.InvalidateScrollInfo();
                }
            }
        }

        #region IScrollInfo Members

        /// <summary>
        /// A ScrollViewer hosting an IScrollInfo panel sets this. While it is null, scroll changes
        /// notify no one.
        /// </summary>
        private ScrollViewer _owner;

        public ScrollViewer ScrollOwner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        #region CanHorizontallyScroll

        // We don't scroll horizontally 
        private bool _canHScroll = false;
        public bool CanHorizontallyScroll
        {
            get { return _canHScroll; }
            set { _canHScroll = value; }
        }

        #endregion

        #region CanVerticallyScroll

        private bool _canVScroll = false;
        public bool CanVerticallyScroll
        {
            get { return _canVScroll; }
            set { _canVScroll = value; }
        }

        #endregion

        #region HorizontalOffset

        /// <summary>
        /// Only Y is ever written. X stays 0, so HorizontalOffset always reports 0.
        /// </summary>
        private Point _offset;

        public double HorizontalOffset
        {
            get { return _offset.X; }
        }

        #endregion

        #region VerticalOffset

        public double VerticalOffset
        {
            get { return _offset.Y; }
        }

        #endregion

        /// <summary>
        /// Written only by UpdateScrollInfo. CoerceOffset, SetVerticalOffset and GetVisibleRange
        /// all read it.
        /// </summary>
        Size _extent = new Size(0, 0);

        #region ExtentHeight

        public double ExtentHeight
        {
            get { return _extent.Height; }
        }

        #endregion

        #region ExtentWidth

        public double ExtentWidth
        {
            get { return _extent.Width; }
        }

        #endregion

        private Size _viewport = new Size(0, 0);

        #region ViewportHeight

        public double ViewportHeight
        {
            get { return _viewport.Height; }
        }

        #endregion

        #region ViewportWidth

        public double ViewportWidth
        {
            get { return _viewport.Width; }
        }

        #endregion

        #region Scroll methods

        /// <summary>
        /// Arrow-key line steps move a fixed 10 units.
        /// </summary>
        public void LineUp()
        {
            SetVerticalOffset(VerticalOffset - 10);
        }

        public void LineDown()
        {
            SetVerticalOffset(VerticalOffset + 10);
        }

        public void PageUp()
        {
            SetVerticalOffset(VerticalOffset - _viewport.Height);
        }

        public void PageDown()
        {
            SetVerticalOffset(VerticalOffset + _viewport.Height);
        }

        /// <summary>
        /// A WheelScrollLines of −1 is the system setting for scrolling a page per notch. Otherwise
        /// each line is 16 units, so 3 lines move 48.
        /// </summary>
        public void MouseWheelUp()
        {
            var scrollLines = SystemParameters.WheelScrollLines;
            if (scrollLines == -1)
            {
                PageUp();
            }
            else
            {
                SetVerticalOffset(VerticalOffset - (scrollLines * 16));
            }
        }

        public void MouseWheelDown()
        {
            var scrollLines = SystemParameters.WheelScrollLines;
            if (scrollLines == -1)
            {
                PageDown();
            }
            else
            {
                SetVerticalOffset(VerticalOffset + (scrollLines * 16));
            }
        }

        /// <summary>
        /// Horizontal scrolling is not supported, so all horizontal methods are empty.
        /// </summary>
        public void LineLeft()
        {
        }

        public void LineRight()
        {
        }

        /// <summary>
        /// Returns an empty rectangle and scrolls nothing. BringIndexIntoView is the index-based
        /// way to reveal an item.
        /// </summary>
        public Rect MakeVisible(Visual visual, Rect rectangle)
        {
            return new Rect();
        }

        public void MouseWheelLeft()
        {
        }

        public void MouseWheelRight()
        {
        }

        public void PageLeft()
        {
        }

        public void PageRight()
        {
        }

        public void SetHorizontalOffset(double offset)
        {
        }

        /// <summary>
        /// Content that fits or a negative request gives 0. Otherwise the offset is capped so the
        /// viewport ends at the extent: extent 800, viewport 500 and request 450 gives 300.
        /// </summary>
        public void SetVerticalOffset(double offset)
        {
            if (offset < 0 || _viewport.Height >= _extent.Height)
            {
                offset = 0;
            }
            else
            {
                if (offset + _viewport.Height >= _extent.Height)
                {
                    offset = _extent.Height - _viewport.Height;
                }
            }

            _offset.Y = offset;

            if (_owner != null)
                _owner.InvalidateScrollInfo();

            // The next measure realizes the newly visible range, and arrange then shifts the
            // children by the new offset.
            InvalidateMeasure();
        }

        #endregion

        #endregion
    }
}
