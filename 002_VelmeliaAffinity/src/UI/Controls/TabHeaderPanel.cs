/*
 * Lays tab headers out left to right in a single row. Each visible child gets its natural width
 * plus ItemPadding when everything fits. Otherwise the leftover space is shared evenly, or every
 * width is scaled down. MeasureOverride records each visible child's natural width in
 * m_ChildrenWidths. ArrangeOverride then reuses those recorded widths, so it depends on a measure
 * pass having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    internal class TabHeaderPanel : Panel
    {
        public static readonly DependencyProperty ItemPaddingProperty =
            DependencyProperty.Register(
                nameof(ItemPadding),
                typeof(double),
                typeof(TabHeaderPanel),
                new FrameworkPropertyMetadata(
                    20d,
                    FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// Natural widths from the latest measure pass, keyed by child; collapsed children are left
        /// out, so arrange skips them.
        /// </summary>
        private Dictionary<UIElement, double> m_ChildrenWidths = new Dictionary<UIElement, double>();

        public double ItemPadding
        {
            get { return (double)GetValue(ItemPaddingProperty); }
            set { SetValue(ItemPaddingProperty, value); }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            m_ChildrenWidths.Clear();
            double maxItemHeight = 0;
            foreach (UIElement? child in InternalChildren)
            {
                if (child != null)
                {
                    // Unbounded width lets each child report its natural width before any sizing
                    // rule is applied.
                    child.Measure(new Size(double.PositiveInfinity, availableSize.Height));
                    maxItemHeight = Math.Max(maxItemHeight, child.DesiredSize.Height);
                    if (child.Visibility != Visibility.Collapsed)
                    {
                        m_ChildrenWidths[child] = child.DesiredSize.Width;    
                    }
                }
            }

            var totalWidth = 0d;
            foreach (KeyValuePair<UIElement, double> entry in m_ChildrenWidths)
            {
                var calculatedWidth = CalculateWidth(entry.Value, availableSize.Width);
                // Measures the child again at its assigned width so its DesiredSize matches the
                // slot it will be arranged in.
                entry.Key.Measure(new Size(calculatedWidth, availableSize.Height));
                totalWidth += calculatedWidth;
            }
            // Height is the tallest child; width is clamped only when the available width is
            // finite.
            return new Size(double.IsInfinity(availableSize.Width) ? totalWidth : Math.Min(totalWidth, availableSize.Width), maxItemHeight);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double x = 0;
            foreach (UIElement? child in InternalChildren)
            {
                // Children missing from m_ChildrenWidths (collapsed or never measured) get no
                // Arrange call and take no horizontal space.
                if (child != null && m_ChildrenWidths.TryGetValue(child, out double childWidth))
                {
                    var calculatedWidth = CalculateWidth(childWidth, finalSize.Width);
                    child.Arrange(new Rect(x, 0, calculatedWidth, finalSize.Height));
                    x += calculatedWidth;
                }
            }
            return finalSize;
        }

        private double CalculateWidth(double childWidth, double availableWidth)
        {
            if (m_ChildrenWidths.Count == 0)
            {
                return childWidth;
            }

            double contentWidth = 0d;
            foreach (var value in m_ChildrenWidths.Values)
            {
                contentWidth += value;
            }

            // With natural widths 50, 60 and 70 and padding 20, the padded total is 240, so any
            // available width of at least 240 gives each child its natural width plus 20.
            if (double.IsInfinity(availableWidth) || contentWidth + (ItemPadding * m_ChildrenWidths.Count) <= availableWidth)
            {
                return childWidth + ItemPadding;
            }

            // With the same widths and 220 available, the natural total of 180 fits, so each child
            // gets 40/3 ≈ 13.33 extra.
            if (contentWidth < availableWidth)
            {
                return childWidth + ((availableWidth - contentWidth) / m_ChildrenWidths.Count);
            }

            // With 150 available, every width is scaled by 150/180, so 60 becomes 50.
            return contentWidth > 0 ? childWidth * availableWidth / contentWidth : 0;
        }
    }
}
