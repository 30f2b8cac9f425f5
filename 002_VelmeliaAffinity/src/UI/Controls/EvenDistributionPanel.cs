/*
 * Lays children out left to right across the panel's full height. Each measure pass records every
 * child's share of the width, taken from its natural desired width, and the arrange pass either
 * uses those shares or splits the width equally. The equal split is chosen when there is ample
 * room.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace Velmelia.Affinity.UI.Controls;

/// <summary>
/// A simple panel that divides available horizontal space evenly between it's children.
///
/// If the panel is not able to fit it's child items into a width equal to an even division
/// of that space between them, it will instead give the children space in proportion
/// to their desired widths.
/// </summary>
class EvenDistributionPanel : Panel
{
    /// <summary>
    /// Filled by MeasureOverride and read by ArrangeOverride. It is cleared on each measure so
    /// removed children drop out.
    /// </summary>
    Dictionary<UIElement, double> measuredProportions = new Dictionary<UIElement, double>();

    protected override Size MeasureOverride(Size availableSize)
    {
        measuredProportions.Clear();

        Size desiredSize = new Size(availableSize.Width, availableSize.Height);

        Size proportionalSize = new Size();
        double maxSizeMinWidth = 0;
        foreach (UIElement child in InternalChildren)
        {
            if (child == null) continue;

            // The first pass measures against the full available size to learn each child's
            // natural width.
            child.Measure(desiredSize);

            proportionalSize.Width += child.DesiredSize.Width;
            maxSizeMinWidth = Math.Max(maxSizeMinWidth, child.DesiredSize.Width);
            proportionalSize.Height = Math.Max(proportionalSize.Height, child.DesiredSize.Height);
        }

        // When every child reports zero width, each child's share falls back to 1/Count.
        bool anyChildWantsWidth = proportionalSize.Width > 0;

        foreach (UIElement child in InternalChildren)
        {
            if (child == null) continue;

            double proportion = 1.0 / InternalChildren.Count;

            if (anyChildWantsWidth && child.DesiredSize.Width > 0)
            {
                proportion = child.DesiredSize.Width / proportionalSize.Width;
            }

            measuredProportions[child] = proportion;
            // The second measure gives each child only its share. ArrangeOverride then reads the
            // DesiredSize values this pass leaves behind.
            child.Measure(new Size(proportion * availableSize.Width, availableSize.Height));
        }

        // Returns the summed natural widths and the tallest child, not the available size.
        return proportionalSize;
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        Size proportionalSize = new Size();
        double maxSizeMinWidth = 0;
        foreach (UIElement child in InternalChildren)
        {
            if (child == null) continue;

            proportionalSize.Width = proportionalSize.Width + child.DesiredSize.Width;
            maxSizeMinWidth = Math.Max(maxSizeMinWidth, child.DesiredSize.Width);
        }

        bool preferEvenDistribution = false;

        // With desired widths 50, 100 and 50 in 800: 300 < 800 and 100 < 266.7, so each child gets
        // 266.7. In 250, 300 is not less than 250, so the measured shares 0.25, 0.5 and 0.25 give
        // 62.5, 125 and 62.5.
        if ((proportionalSize.Width * 1.5 < finalSize.Width) &&
            (maxSizeMinWidth < finalSize.Width / InternalChildren.Count))
        {
            preferEvenDistribution = true;
        }

        double startX = 0;

        foreach (UIElement child in InternalChildren)
        {
            if (child == null) continue;

            // A child with no recorded share is not arranged and takes no space.
            if (!measuredProportions.TryGetValue(child, out double proportion))
            {
                continue;
            }

            double width;

            if (preferEvenDistribution)
            {
                width = finalSize.Width / InternalChildren.Count;
            }
            else
            {
                width = proportion * finalSize.Width;
            }

            child.Arrange(new Rect(startX, 0, width, finalSize.Height));
            startX += width;

        }

        return finalSize;
    }
}
