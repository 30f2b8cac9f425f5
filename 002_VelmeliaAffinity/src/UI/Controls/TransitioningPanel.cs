/*
 * Lays out children in a single row or column and scrolls them for a ScrollViewer, animating each
 * offset change instead of applying it at once. Line, wheel and page commands start a storyboard
 * on one of two private double properties. The change callback of each property passes every
 * animated value to SetHorizontalOffset or SetVerticalOffset, which record the requested offset in
 * the shared ScrollData and invalidate measure. MeasureOverride then clamps that offset to the
 * extent, and VerifyScrollingData copies it into the computed offset that the public getters and
 * ArrangeOverride read, notifying the owning ScrollViewer when anything moved. Offsets, viewport
 * and extent all use the children's layout units.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.ComponentModel;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Scroll state lives in _scrollData, which is created lazily. Until a ScrollViewer is assigned
    /// as ScrollOwner, IsScrolling is false and measure reports the full stacked size without
    /// clamping.
    /// </summary>
    public class TransitioningPanel : Panel, IScrollInfo
    {
        [DefaultValue(false)]
        public bool CanHorizontallyScroll 
        { 
            get
            {
                // Returns false when no scroll data exists yet, without creating it.
                return _scrollData != null ? _scrollData._allowHorizontal : false; 
            }
            set 
            {
                EnsureScrollData();
                if (_scrollData._allowHorizontal != value)
                {
                    _scrollData._allowHorizontal = value; 
                    // Measure reads this flag to decide whether children in horizontal orientation
                    // get unlimited height, so a change invalidates measure. Setting the same
                    // value again does nothing.
                    InvalidateMeasure();
                }
            }
        }

        [DefaultValue(false)]
        public bool CanVerticallyScroll 
        { 
            get
            {
                return _scrollData != null ? _scrollData._allowVertical : false; 
            }
            set
            {
                EnsureScrollData();
                if (_scrollData._allowVertical != value)
                {
                    _scrollData._allowVertical = value; 
                    // Mirrors the horizontal setter: in vertical orientation this flag lets
                    // measure give children unlimited width.
                    InvalidateMeasure();
                }
            }
        }

        public double ExtentHeight 
        { 
            get
            {
                // Extent and viewport are the sizes published by the last measure that ran while
                // scrolling, and they stay 0 until then.
                return _scrollData == null ? 0.0 : _scrollData._extent.Height;
            }
        }

        public double ExtentWidth 
        { 
            get
            {
                return _scrollData == null ? 0.0 : _scrollData._extent.Width;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double HorizontalOffset 
        { 
            get
            {
                // Returns the offset from the last measure, not the one most recently requested.
                // After SetHorizontalOffset this still reads the old value until layout runs
                // again.
                return _scrollData == null ? 0.0 : _scrollData._computedOffset.X;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScrollViewer ScrollOwner 
        { 
            get
            {
                // The getter creates scroll data too, so reading ScrollOwner, as OnScrollChange
                // does, never leaves _scrollData null.
                EnsureScrollData();
                return _scrollData._scrollOwner;
            }
            set
            {
                EnsureScrollData();
                if (value != (_scrollData._scrollOwner))
                {
                    // ResetScrolling runs before the new owner is stored, so it clears offset,
                    // extent and viewport only when an old owner was present. Giving the first
                    // owner to a fresh panel keeps any offset already set, and measure is
                    // invalidated either way.
                    ResetScrolling(this);
                    _scrollData._scrollOwner = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double VerticalOffset 
        { 
            get
            {
                return _scrollData == null ? 0.0 : _scrollData._computedOffset.Y;
            }
        }

        public double ViewportHeight 
        { 
            get
            {
                return _scrollData == null ? 0.0 : _scrollData._viewport.Height;
            }
        }

        public double ViewportWidth 
        { 
            get
            {
                return _scrollData == null ? 0.0 : _scrollData._viewport.Width;
            }
        }

        public int HorizontalPageIndex
        {
            get
            {
                // Unlike the other getters, this reads _scrollData directly. Scroll data must
                // therefore already exist, which happens once ScrollOwner, a scroll flag or an
                // offset has been set.
                return _scrollData._horizontalPageIndex;
            }
        }

        public int VerticalPageIndex
        {
            get
            {
                return _scrollData._verticalPageIndex;
            }
        }

        public bool InTransition
        {
            get
            {
                // StopScrollStoryboard clears the field when a transition ends or is replaced, so
                // this is true only while the latest animation started by StartScrollStoryboard is
                // still running.
                return _scrollStoryboard != null && !_scrollStoryboard.GetIsPaused();
            }
        }

        public IEasingFunction EasingFunction
        {
            get
            {
                // StartScrollStoryboard copies this into each new animation, so changing it
                // affects only later transitions.
                return (IEasingFunction)GetValue(EasingFunctionProperty);
            }
            set
            {
                SetValue(EasingFunctionProperty, value);
            }
        }

        public Duration Duration
        {
            get
            {
                return (Duration)GetValue(DurationProperty);
            }
            set
            {
                SetValue(DurationProperty, value);
            }
        }

        private double TransitioningHorizontalOffset
        {
            get
            {
                // The storyboard animates this under the registered name
                // TransitioningHorizontalOffset. Its value matters only for the change callback
                // below, which turns each animated frame into a scroll offset.
                return (double)GetValue(TransitioningHorizontalOffsetProperty);
            }
            set
            {
                SetValue(TransitioningHorizontalOffsetProperty, value);
            }
        }

        private static void OnTransitioningHorizontalOffsetChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            TransitioningPanel owner = sender as TransitioningPanel;
            double offset = (double)e.NewValue;

            // Each animated frame goes through SetHorizontalOffset, so a transition takes the same
            // validation and measure path as a direct offset set.
            owner.SetHorizontalOffset(offset);
        }

        private double TransitioningVerticalOffset
        {
            get
            {
                return (double)GetValue(TransitioningVerticalOffsetProperty);
            }
            set
            {
                SetValue(TransitioningVerticalOffsetProperty, value);
            }
        }

        private static void OnTransitioningVerticalOffsetChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            TransitioningPanel owner = sender as TransitioningPanel;
            double offset = (double)e.NewValue;

            owner.SetVerticalOffset(offset);
        }

        public Orientation Orientation
        {
            get
            {
                return (Orientation)GetValue (OrientationProperty);
            }
            set
            {
                SetValue (OrientationProperty, value);
            }
        }

        private static void OnOrientationChanged (DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Changing orientation swaps which axis is stacked. Measure is therefore invalidated,
            // and while scrolling, the stored offset, extent and viewport are cleared.
            ResetScrolling (d as TransitioningPanel);
        }

        private static bool IsValidOrientation (object o)
        {
            Orientation orientation = (Orientation)o;
            return (orientation == Orientation.Horizontal || orientation == Orientation.Vertical);
        }

        protected override bool HasLogicalOrientation
        {
            get
            {
                return true;
            }
        }

        protected override Orientation LogicalOrientation
        {
            get
            {
                // Reports the stacking direction to WPF's logical-orientation queries.
                return Orientation;
            }
        }

        private bool IsScrolling
        {
            get
            {
                // Scrolling logic applies only once a ScrollViewer has been assigned. Without one,
                // measure neither clamps offsets nor limits the desired size.
                return _scrollData != null && _scrollData._scrollOwner != null;
            }
        }

        /// <summary>
        /// The panel adds itself as owner of the animation properties so it can hold a Duration and
        /// an EasingFunction of the same types that StartScrollStoryboard copies onto each
        /// DoubleAnimation.
        /// </summary>
        private static DependencyProperty EasingFunctionProperty = DoubleAnimation.EasingFunctionProperty.AddOwner(typeof(TransitioningPanel));
        private static DependencyProperty DurationProperty = Timeline.DurationProperty.AddOwner(typeof(TransitioningPanel));
        /// <summary>
        /// These registered names are the property paths passed by SetHorizontalOffsetTransition
        /// and SetVerticalOffsetTransition. Renaming one without the other stops transitions from
        /// resolving their target.
        /// </summary>
        private static DependencyProperty TransitioningHorizontalOffsetProperty =
            DependencyProperty.Register("TransitioningHorizontalOffset", typeof(double), typeof(TransitioningPanel), new PropertyMetadata(0.0, OnTransitioningHorizontalOffsetChanged));
        private static DependencyProperty TransitioningVerticalOffsetProperty =
            DependencyProperty.Register("TransitioningVerticalOffset", typeof(double), typeof(TransitioningPanel), new PropertyMetadata(0.0, OnTransitioningVerticalOffsetChanged));

        /// <summary>
        /// Shares StackPanel's Orientation property with a Horizontal default. A change re-measures
        /// through AffectsMeasure and also resets scrolling through OnOrientationChanged.
        /// </summary>
        public static readonly DependencyProperty OrientationProperty =
            StackPanel.OrientationProperty.AddOwner(typeof(TransitioningPanel), new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.AffectsMeasure, OnOrientationChanged));


        #region Layout override

        // Arrange a list of items.
        protected override Size ArrangeOverride(Size arrangeSize)
        {
            var children = this.Children;
            bool fHorizontal = (Orientation == Orientation.Horizontal);
            Rect rcChild = new Rect(arrangeSize);
            double previousChildSize = 0.0;

            // Start the arrange pass at the current scroll offset.
            if (this.IsScrolling)
            {
                if (fHorizontal)
                {
                    // Compute physical horizontal offset
                    double physicalXOffset = ComputePhysicalFromLogicalOffset(5.0, true /* fHorizontal */);

                    // Arrangement starts at the negated computed offset, so the first child sits
                    // left of or above the viewport by the scrolled amount. Both axes are shifted
                    // in either orientation because measure clamps X and Y independently. Without
                    // a ScrollOwner the stack starts at 0,0.
                    rcChild.X = -1.0 * _scrollData._computedOffset.X;
                    rcChild.Y = -1.0 * _scrollData._computedOffset.Y;
                }
                else
                {
                    rcChild.X = -1.0 * _scrollData._computedOffset.X;
                    rcChild.Y = -1.0 * _scrollData._computedOffset.Y;
                }
            }

            for (int i = 0, count = children.Count; i < count; i++)
            {
                UIElement child = children[i];
                if (child != null)
                {
                    if (fHorizontal)
                    {
                        // Each child starts where the previous one ended, using the DesiredSize
                        // from the last measure. Example: a computed X offset of 150 and three
                        // children 100 wide place them at -150, -50 and 50.
                        rcChild.X += previousChildSize;
                        previousChildSize = child.DesiredSize.Width;
                        rcChild.Width = previousChildSize;
                        // Across the stack, a child gets at least the panel's full height, or more
                        // if it asked for more.
                        rcChild.Height = Math.Max(arrangeSize.Height, child.DesiredSize.Height);
                    }
                    else
                    {
                        rcChild.Y += previousChildSize;
                        previousChildSize = child.DesiredSize.Height;
                        rcChild.Height = previousChildSize;
                        rcChild.Width = Math.Max(arrangeSize.Width, child.DesiredSize.Width);
                    }

                    child.Arrange(rcChild);
                }
            }

            // The panel always takes exactly the size it was given; scrolling exposes whatever the
            // children overflow.
            return arrangeSize;
        }

        // Measure the child collection, so we can correctly determine a corresponding Extents for our viewport.
        protected override Size MeasureOverride(Size constraint)
        {
            var children = this.InternalChildren;
            var stackDesiredSize = new Size();
            Size layoutSlotSize = constraint;
            bool fHorizontal = (Orientation == Orientation.Horizontal);
            int firstVisible = -1;
            double logicalOffset;
            double logicalViewport;

            if (fHorizontal)
            {
                // Children may take any length along the stacking axis, so the sum of their
                // desired sizes becomes the extent.
                layoutSlotSize.Width = Double.PositiveInfinity;

                // Only need to be concerned about logical offsetting when we are scrolling
                if (IsScrolling && CanVerticallyScroll)
                {
                    // Across the stack, children are limited to the available height unless
                    // vertical scrolling is allowed, in which case they may also grow past the
                    // viewport.
                    layoutSlotSize.Height = Double.PositiveInfinity;
                }
                logicalOffset = IsScrolling ? _scrollData._offset.X : 0.0f;
                logicalViewport = constraint.Width;
            }
            else
            {
                layoutSlotSize.Height = Double.PositiveInfinity;

                // Only need to be concerned about logical offsetting when we are scrolling
                if (IsScrolling && CanHorizontallyScroll)
                {
                    layoutSlotSize.Width = Double.PositiveInfinity;
                }
                logicalOffset = IsScrolling ? _scrollData._offset.Y : 0.0f;
                logicalViewport = constraint.Height;
            }

            for (int i = 0, count = children.Count; i < count; i++)
            {
                var child = children[i];
                if (child != null)
                {
                    child.Measure(layoutSlotSize);
                    Size childDesiredSize = child.DesiredSize;

                    double size;
                    if (fHorizontal)
                    {
                        // Widths add up along the stack while the height is that of the tallest
                        // child; vertical orientation swaps these roles.
                        stackDesiredSize.Width += childDesiredSize.Width;
                        stackDesiredSize.Height = Math.Max(stackDesiredSize.Height, childDesiredSize.Height);
                        size = childDesiredSize.Width;
                    }
                    else
                    {
                        stackDesiredSize.Width = Math.Max(stackDesiredSize.Width, childDesiredSize.Width);
                        stackDesiredSize.Height += childDesiredSize.Height;
                        size = childDesiredSize.Height;
                    }

                    // Determine where to start "rendering".
                    if (IsScrolling && (firstVisible == (-1)) && (logicalViewport >= logicalOffset))
                    {
                        logicalViewport -= size;
                        if (Tolerances.LessThanOrClose(logicalViewport, 0.0))
                        {
                            firstVisible = i;
                        }
                    }
                }
            }

            if (IsScrolling)
            {
                // The viewport is the constraint handed down by the owner, and the extent is the
                // full stacked size measured above.
                Size viewport = constraint;
                Size extent = stackDesiredSize;
                Vector offset = _scrollData._offset;

                if (fHorizontal)
                {
                    _scrollData._physicalViewport = viewport.Width;
                    // Both offsets are clamped to [0, extent - viewport]. With an extent height of
                    // 300 and a viewport of 200, Y is capped at 100. With an extent of 150, Y
                    // becomes 0 because Max is applied last.
                    offset.X = Math.Max(0.0, Math.Min(offset.X, extent.Width - viewport.Width));
                    offset.Y = Math.Max(0.0, Math.Min(offset.Y, extent.Height - viewport.Height));
                }
                else
                {
                    _scrollData._physicalViewport = viewport.Height;
                    offset.X = Math.Max(0.0, Math.Min(offset.X, extent.Width - viewport.Width));
                    offset.Y = Math.Max(0.0, Math.Min(offset.Y, extent.Height - viewport.Height));
                }

                // Asking only for the viewport keeps the panel from requesting room for all of its
                // content. Example: five children 100 wide in a 300-wide constraint give an extent
                // of 500, a desired width of 300 and a maximum X offset of 200.
                stackDesiredSize.Width = Math.Min(stackDesiredSize.Width, constraint.Width);
                stackDesiredSize.Height = Math.Min(stackDesiredSize.Height, constraint.Height);

                // The clamped offset is written back here, so a request past the end is pulled
                // back to the last reachable position.
                VerifyScrollingData(viewport, extent, offset);
            }

            return stackDesiredSize;
        }

        private double ComputePhysicalFromLogicalOffset(double logicalOffset, bool fHorizontal)
        {
            double physicalXOffset = 0.0;
            var children = Children;
            for (int i=0; i<logicalOffset && i<children.Count; i++)
            {
                physicalXOffset -= fHorizontal ? children[i].DesiredSize.Width : children[i].DesiredSize.Height;
            }

            return physicalXOffset;
        }

        private void VerifyScrollingData(Size viewport, Size extent, Vector offset)
        {
            bool isValid = true;

            // Comparing with tolerances keeps tiny floating-point differences from triggering a
            // ScrollViewer refresh on every layout pass.
            isValid &= Tolerances.AreClose(viewport, _scrollData._viewport);
            isValid &= Tolerances.AreClose(extent, _scrollData._extent);
            isValid &= Tolerances.AreClose(offset, _scrollData._computedOffset);

            // The requested offset is replaced by the clamped one on every call, even when nothing
            // else changed.
            _scrollData._offset = offset;
            if (!isValid)
            {
                _scrollData._viewport = viewport;
                _scrollData._extent = extent;
                _scrollData._computedOffset = offset;
                // Only real changes update the values the public getters report and tell the
                // ScrollViewer to re-read them.
                OnScrollChange();
            }
        }

        private void EnsureScrollData()
        {
            // Scroll data is created on first need and never discarded; ClearLayout resets it in
            // place.
            if (_scrollData == null)
            {
                _scrollData = new ScrollData();
            }
        }

        #endregion Layout

        #region IScrollInfo implementation
        public void LineDown()
        {
            // Moves 1 unit along the stacking direction or 16 units across it; in horizontal
            // orientation, for example, LineDown asks for VerticalOffset + 16. The target is not
            // clamped here: SetVerticalOffset raises negatives to 0 and measure caps the rest.
            this.SetVerticalOffsetTransition(VerticalOffset, VerticalOffset + ((this.Orientation == Orientation.Vertical) ? 1 : 16));
        }

        public void LineLeft()
        {
            this.SetHorizontalOffsetTransition(HorizontalOffset, HorizontalOffset - ((this.Orientation == Orientation.Horizontal) ? 1 : 16));
        }

        public void LineRight()
        {
            this.SetHorizontalOffsetTransition(HorizontalOffset, HorizontalOffset + ((this.Orientation == Orientation.Horizontal) ? 1 : 16));
        }

        public void LineUp()
        {
            this.SetVerticalOffsetTransition(VerticalOffset, VerticalOffset - ((this.Orientation == Orientation.Vertical) ? 1 : 16));
        }

        public Rect MakeVisible(Visual visual, Rect rectangle)
        {
            return rectangle;
        }

        public void MouseWheelDown()
        {
            // The vertical wheel scales the step by the system's wheel-lines setting. With 3
            // lines, one notch moves 3 units in vertical orientation and 48 in horizontal
            // orientation.
            this.SetVerticalOffsetTransition(VerticalOffset, VerticalOffset + SystemParameters.WheelScrollLines * ((this.Orientation == Orientation.Vertical) ? 1 : 16));
        }

        public void MouseWheelLeft()
        {
            // Horizontal wheel steps use a fixed 3 instead of the system setting: 3 units along a
            // horizontal stack and 48 across a vertical one.
            this.SetHorizontalOffsetTransition(HorizontalOffset, HorizontalOffset - 3.0 * ((this.Orientation == Orientation.Horizontal) ? 1 : 16));
        }

        public void MouseWheelRight()
        {
            this.SetHorizontalOffsetTransition(HorizontalOffset, HorizontalOffset + 3.0 * ((this.Orientation == Orientation.Horizontal) ? 1 : 16));
        }

        public void MouseWheelUp()
        {
            this.SetVerticalOffsetTransition(VerticalOffset, VerticalOffset - SystemParameters.WheelScrollLines * ((this.Orientation == Orientation.Vertical) ? 1 : 16));
        }

        public void PageDown()
        {
            // A page is one viewport. ViewportHeight is 0 before a scrolling measure, so PageDown
            // then starts a transition to the same offset.
            this.SetVerticalOffsetTransition(VerticalOffset, VerticalOffset + ViewportHeight);
        }

        public void PageLeft()
        {
            this.SetHorizontalOffsetTransition(HorizontalOffset, HorizontalOffset - ViewportWidth);
        }

        public void PageRight()
        {
            this.SetHorizontalOffsetTransition(HorizontalOffset, HorizontalOffset + ViewportWidth);
        }

        public void PageUp()
        {
            this.SetVerticalOffsetTransition(VerticalOffset, VerticalOffset - ViewportHeight);
        }

        /// <summary>
        ///     Animate the scroll offset.
        /// </summary>
        /// <param name="from">The logical starting offset for the transition.</param>
        /// <param name="to">The logical ending offset for the transition.</param>
        public void SetHorizontalOffsetTransition(double from, double to)
        {
            // The animation starts from the given value, so the shown callers pass the current
            // offset to continue smoothly. Starting a transition cancels any running one.
            StartScrollStoryboard("TransitioningHorizontalOffset", from, to);
        }

        /// <summary>
        ///     Animate the scroll offset.
        /// </summary>
        /// <param name="from">The logical starting offset for the transition.</param>
        /// <param name="to">The logical ending offset for the transition.</param>
        public void SetVerticalOffsetTransition(double from, double to)
        {
            StartScrollStoryboard("TransitioningVerticalOffset", from, to);
        }

        public void SetHorizontalOffset(double offset)
        {
            EnsureScrollData();

            // Negative values are raised to 0. No upper bound is applied here. The offset is
            // clamped to the extent on the next measure.
            double validatedOffset = ValidateInputOffset(offset, "HorizontalOffset");
            // When the new value is close to the stored one, neither the page index nor layout is
            // touched.
            if (!Tolerances.AreClose(validatedOffset, _scrollData._offset.X))
            {
                _scrollData._offset.X = validatedOffset;
                // The page index uses the raw argument and the viewport width from the last
                // measure, truncated toward zero. Example: offset 450 with a 200-wide viewport
                // gives page 2, and -50 gives 0.
                _scrollData._horizontalPageIndex = (Int32)(offset / (_scrollData._viewport.Width));
                InvalidateMeasure();
            }
        }

        public void SetVerticalOffset(double offset)
        {
            EnsureScrollData();

            // Follows the same rules as SetHorizontalOffset, on the vertical axis.
            double validatedOffset = ValidateInputOffset(offset, "VerticalOffset");
            if (!Tolerances.AreClose(validatedOffset, _scrollData._offset.Y))
            {
                _scrollData._offset.Y = validatedOffset;
                _scrollData._verticalPageIndex = (Int32)(offset / (_scrollData._viewport.Height));
                InvalidateMeasure();
            }
        }

        private void OnScrollChange()
        {
            // Tells the owning ScrollViewer to re-read extent, viewport and offsets.
            if (ScrollOwner != null)
            {
                ScrollOwner.InvalidateScrollInfo();
            }
        }

        private void StartScrollStoryboard(string propertyName, double from, double to)
        {
            // Stopping first detaches the old Completed handler, so a replaced storyboard that
            // finishes later cannot clear the new one.
            StopScrollStoryboard();

            DoubleAnimation animation = new DoubleAnimation();
            animation.From = from;
            animation.To = to;
            // Duration and easing are read from the panel on every call, so a change applies to
            // the next transition.
            animation.Duration = this.Duration;
            animation.EasingFunction = this.EasingFunction;

            _scrollStoryboard = new Storyboard();
            _scrollStoryboard.Children.Add(animation);
            _scrollStoryboard.Completed += OnScrollStoryboardCompleted;

            Storyboard.SetTarget(animation, this);
            // The property path is resolved by name on this panel, which is why the names must
            // match the registered dependency properties.
            Storyboard.SetTargetProperty(animation, new PropertyPath(propertyName));

            _scrollStoryboard.Begin();
        } 

        private void StopScrollStoryboard()
        {
            if (_scrollStoryboard != null)
            {
                _scrollStoryboard.Completed -= OnScrollStoryboardCompleted;
                // Pausing, rather than stopping, keeps the animated property at its last value. A
                // stopped storyboard would release the property back to its base value, and the
                // change callback would then move the offset there.
                _scrollStoryboard.Pause();
                _scrollStoryboard = null;
            }
        } 

        void OnScrollStoryboardCompleted(object sender, EventArgs e)
        {
            // Clearing the storyboard when it finishes makes InTransition false and drops the
            // handler.
            StopScrollStoryboard();
        }

        private static void ResetScrolling (TransitioningPanel element)
        {
            // Measure is invalidated even without a ScrollOwner; the stored layout is cleared only
            // while scrolling.
            element.InvalidateMeasure();
            if (element.IsScrolling)
            {
                element._scrollData.ClearLayout ();
            }
        }

        private static int CoerceOffsetToInteger (double offset, int numberOfItems)
        {
            int intOffset;
            if (offset == Double.NegativeInfinity)
            {
                intOffset = 0;
            }
            else if (offset == Double.PositiveInfinity)
            {
                intOffset = numberOfItems - 1;
            }
            else
            {
                intOffset = (int)offset;
                intOffset = Math.Max(Math.Min(numberOfItems - 1, intOffset), 0);
            }

            return intOffset;
        }

        private static double ValidateInputOffset(double offset, string parameterName)
        {
            // NaN is rejected with an exception. Negative values, including negative infinity,
            // become 0, and positive infinity passes through for measure to clamp.
            if (Double.IsNaN(offset))
            {
                throw new ArgumentOutOfRangeException (String.Format ("NaN is not a valid value for parameter: {0}", parameterName));
            }

            return Math.Max(0.0, offset);
        }
        #endregion
        #region Data

        // ScrollData cache which stores the scrolling data for the panel.
        private ScrollData _scrollData;
        /// <summary>
        /// Holds all scroll state in one object. _offset is the requested offset, which each
        /// scrolling measure clamps in place; _computedOffset, _viewport and _extent are what the
        /// last measure published to the ScrollViewer.
        /// </summary>
        private class ScrollData
        {
            public Vector _computedOffset = new Vector(0,0);// The offsets computed in the last layout.

            public bool _allowHorizontal;       // True if we are allowed to scroll horizontally (ignores sizing).
            public bool _allowVertical;         // True if we are allowed to scroll vertiacally (ignores sizing).
            public Vector _offset;              // The horizonal and vertical offset into the data.
            public Size _viewport;              // The viewport width and height through which the data is seen.
            public Size _extent;                // The total width and height of the data.

            public int _horizontalPageIndex;   // The current horizontal page index
            public int _verticalPageIndex;     // The current vertical page index

            public double _physicalViewport;    // Size of the viewport in the direction of the orientation

            public ScrollViewer _scrollOwner;   // ScrollViewer that owns us and dictates operational settings.

            public void ClearLayout()
            {
                // Clears the requested offset, extent, viewport and physical viewport.
                // _computedOffset, the page indexes, the scroll flags and the owner keep their
                // values until a later measure or setter changes them.
                _offset = new Vector();
                _extent = _viewport = new Size();

                _physicalViewport = 0;
            }
        };

        /// <summary>
        /// The storyboard of the running transition, or null when none is running; at most one
        /// exists at a time.
        /// </summary>
        private Storyboard _scrollStoryboard;

        #endregion
    }
}
