/*
 * Lays out list items in a stack and scrolls by moving the data enumerator along with the offset.
 * Orientation picks the positioner, the offset axis and the wheel mapping. Each offset setter
 * clamps the value to the scrollable range, moves the enumerator by the whole-number change,
 * stores the new offset and then asks the layout manager to refill the viewport.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace Velmelia.Windows.UI.Controls.ListBox
{
    internal class StackPanel : Velmelia.Windows.UI.Controls.ListBox.PanelBase
    {
        #region Dependency properties

        /// <summary>
        /// AddOwner reuses VirtualizingStackPanel's Orientation property with Vertical as the
        /// default; only changed values reach OnOrientationChanged, which is why the constructor
        /// installs the vertical positioner itself.
        /// </summary>
        public static DependencyProperty OrientationProperty = VirtualizingStackPanel.OrientationProperty.AddOwner(typeof(Velmelia.Windows.UI.Controls.ListBox.StackPanel), new PropertyMetadata(Orientation.Vertical, OnOrientationChanged));
        public Orientation Orientation
        {
            get
            {
                return (Orientation)GetValue(OrientationProperty);
            }
            set
            {
                SetValue(OrientationProperty, value);
            }
        }

        /// <summary>
        /// Setting Vertical installs a fresh VerticalPositioner; setting Horizontal throws
        /// NotImplementedException from this callback.
        /// </summary>
        private static void OnOrientationChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            PanelBase panel = sender as PanelBase;
            Orientation value = (Orientation)e.NewValue;

            if (value == Orientation.Vertical)
            {
                panel.Positioner = new Velmelia.Windows.UI.Controls.ListBox.PanelBase.PanelLayoutManager.VerticalPositioner();
            }
            else if (value == Orientation.Horizontal)
            {
                throw new NotImplementedException();
            }
        }

        #endregion Dependency properties

        public StackPanel()
        {
            this.Positioner = new Velmelia.Windows.UI.Controls.ListBox.PanelBase.PanelLayoutManager.VerticalPositioner();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // While layout is inhibited nothing is arranged, and the flag records that an arrange
            // pass was skipped.
            if (this.LayoutManager.IsLayoutInhibited)
            {
                this.ArrangeOverrideInhibited = true;
                return finalSize;
            }

            Point loc = new Point();

            if (this.Orientation == Orientation.Vertical)
            {
                foreach (Velmelia.Windows.UI.Controls.ListBox.ListBoxItem item in this.Children)
                {
                    // Each child gets its own desired height along the stacking axis and the full
                    // available width across it.
                    double h = item.DesiredElementHeight;
                    item.Arrange(new Rect(loc, new Size(finalSize.Width, h)));
                }
            }
            else
            {
                foreach (Velmelia.Windows.UI.Controls.ListBox.ListBoxItem item in this.Children)
                {
                    double w = item.DesiredElementWidth;
                    item.Arrange(new Rect(loc, new Size(w, finalSize.Height)));
                }
            }

            // ensure that I get clipped to arranged bounds
            RectangleGeometry geometry = this.Clip as RectangleGeometry;
            // An existing RectangleGeometry clip is reused with only its Rect updated, so content
            // outside the final size is cut off.
            if (geometry == null)
            {
                geometry = new RectangleGeometry();
            }
            geometry.Rect = new Rect(loc, finalSize);
            this.Clip = geometry;

            return finalSize;
        }

        internal override void ForceItemOffset(double offset)
        {
            if (this.Orientation == Orientation.Vertical)
            {
                this.ForceVerticalOffset(offset);
            }
            else
            {
                this.ForceHorizontalOffset(offset);
            }
        }

        internal override double GetAverageContainerSize()
        {
            // Divides the viewport's pixel length along the scroll axis by the items in view: 600
            // px over 20 items gives 30 px. The division is floating point, so zero items gives
            // Infinity or NaN rather than an exception.
            return this.Orientation == Orientation.Vertical ? ViewportSizeInPixels.Height / ItemsInViewport :
                ViewportSizeInPixels.Width / ItemsInViewport;
        }

        internal override Orientation GetScrollingOrientation()
        {
            return this.Orientation;
        }

        internal override Velmelia.Windows.UI.Controls.ListBox.PanelBase.PanelLayoutManager.ContainerLayoutMode GetPositioningContainerLayoutMode()
        {
            if (this.Orientation == Orientation.Vertical)
            {
                return Velmelia.Windows.UI.Controls.ListBox.PanelBase.PanelLayoutManager.ContainerLayoutMode.Vertical;
            }
            // Any orientation other than Vertical maps to Horizontal.
            return Velmelia.Windows.UI.Controls.ListBox.PanelBase.PanelLayoutManager.ContainerLayoutMode.Horizontal;
        }

        internal override void OnScrollManagerActualScrollIndexChanged(object sender, EventArgs e)
        {
            if (this.Orientation == System.Windows.Controls.Orientation.Vertical)
            {
                // The scroll manager's index becomes the offset, then the animation settings get
                // the scrollable range: extent 100 with viewport 20 passes 80.
                this.SetVerticalOffsetCore(this.ScrollManager.ActualScrollIndex);
                this.ScrollManager.UpdateAnimationSettings((this.ExtentHeight - this.ViewportHeight));
            }
            else if (this.Orientation == System.Windows.Controls.Orientation.Horizontal)
            {
                this.SetHorizontalOffsetCore(this.ScrollManager.ActualScrollIndex);
                this.ScrollManager.UpdateAnimationSettings((this.ExtentWidth - this.ViewportWidth));
            }
            else
            {
                // Reached only for values outside the Orientation enum.
                throw new ArgumentOutOfRangeException();
            }
        }

        internal override void SetVerticalOffsetCore(double offset)
        {
            // The upper bound is applied first, so when the extent is smaller than the viewport
            // the negative bound is lifted to 0. With extent 100 and viewport 20, 95 becomes 80
            // and -5 becomes 0.
            offset = Math.Min(offset, (double)(this.ExtentHeight - this.ViewportHeight));
            offset = Math.Max(0.0, offset);
            // When the clamped offset equals the current one, nothing happens, not even a layout
            // update.
            if (offset != this.VerticalOffset)
            {
                if (this.Orientation == Orientation.Vertical)
                {
                    // The move is the difference of the truncated offsets, read before
                    // VerticalOffset is overwritten: going from 10.7 to 13.2 moves the enumerator
                    // 3 items.
                    long moveCount = (long)offset - (long)this.VerticalOffset;
                    if (moveCount != 0)
                    {
                        this.EnumeratorManager.Move(moveCount);
                    }
                }
                this.VerticalOffset = offset;
                if (this.ForceInvalidateScrollInfo)
                {
                    this.InvalidateScrollInfo();
                }
                this.LayoutManager.UpdateViewportContent(this.RenderSize);
            }
        }

        internal override void SetHorizontalOffsetCore(double offset)
        {
            // Same clamping and move logic as the vertical setter on the horizontal axis, except
            // that the layout update uses ActualWidth and ActualHeight rather than RenderSize.
            offset = Math.Min(offset, (double)(this.ExtentWidth - this.ViewportWidth));
            offset = Math.Max(0.0, offset);
            if (offset != this.HorizontalOffset)
            {
                if (this.Orientation == Orientation.Horizontal)
                {
                    long moveCount = (long)offset - (long)this.HorizontalOffset;
                    if (moveCount != 0)
                    {
                        this.EnumeratorManager.Move(moveCount);
                    }
                }
                this.HorizontalOffset = offset;
                if (this.ForceInvalidateScrollInfo)
                {
                    this.InvalidateScrollInfo();
                }
                this.LayoutManager.UpdateViewportContent(new Size(ActualWidth, ActualHeight));
            }
        }

        internal override void ProcessMouseWheel(MouseWheelEventArgs e)
        {
            if (this.Orientation == Orientation.Vertical)
            {
                // A negative delta scrolls down or right, and zero or positive deltas scroll up or
                // left.
                if (e.Delta < 0)
                {
                    this.MouseWheelDown();
                }
                else
                {
                    this.MouseWheelUp();
                }
            }
            else
            {
                if (e.Delta < 0)
                {
                    this.MouseWheelRight();
                }
                else
                {
                    this.MouseWheelLeft();
                }
            }
        }
    }
}
