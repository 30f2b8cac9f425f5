using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using Velmelia.Windows.DragDrop.Utilities;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Finds, for a point in an ItemsControl, the item container, the group and the items panel
    /// layout the drag and drop information is read from.
    /// </summary>
    internal static class ItemsControlHitTest
    {
        internal static DependencyObject HitElement(UIElement element, Point position)
        {
            HitTestResult result = VisualTreeHelper.HitTest(element, position);
            return result != null ? result.VisualHit : null;
        }

        /// <summary>
        /// The item container of the ItemsControl that holds the hit element; null when the element
        /// is in no container (empty space, a group header).
        /// </summary>
        internal static UIElement ContainerAt(ItemsControl itemsControl, DependencyObject hit)
        {
            if (hit == null)
            {
                return null;
            }
            return ItemsControl.ContainerFromElement(itemsControl, hit) as UIElement;
        }

        /// <summary>
        /// The group whose GroupItem holds the element, when the items are grouped.
        /// </summary>
        internal static CollectionViewGroup GroupAt(DependencyObject element)
        {
            GroupItem groupItem = element as GroupItem ?? element?.GetVisualAncestor<GroupItem>();
            return groupItem != null ? groupItem.Content as CollectionViewGroup : null;
        }

        internal static IEnumerable Collection(ItemsControl itemsControl)
        {
            return itemsControl.ItemsSource ?? itemsControl.Items;
        }

        /// <summary>
        /// The orientation of the items panel: that of a StackPanel, VirtualizingStackPanel or
        /// WrapPanel, vertical otherwise.
        /// </summary>
        internal static Orientation PanelOrientation(ItemsControl itemsControl)
        {
            Panel panel = FindItemsHost(itemsControl);
            if (panel is StackPanel stackPanel)
            {
                return stackPanel.Orientation;
            }
            if (panel is VirtualizingStackPanel virtualizingStackPanel)
            {
                return virtualizingStackPanel.Orientation;
            }
            if (panel is WrapPanel wrapPanel)
            {
                return wrapPanel.Orientation;
            }
            return Orientation.Vertical;
        }

        /// <summary>
        /// True when the element is part of a scroll bar, where a press scrolls and starts no drag.
        /// </summary>
        internal static bool IsInScrollBar(DependencyObject element)
        {
            return element is ScrollBar || element?.GetVisualAncestor<ScrollBar>() != null;
        }

        private static Panel FindItemsHost(DependencyObject parent)
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is Panel panel && panel.IsItemsHost)
                {
                    return panel;
                }
                Panel found = FindItemsHost(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
