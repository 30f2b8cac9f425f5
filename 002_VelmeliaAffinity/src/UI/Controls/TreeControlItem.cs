/*
 * A list-box item that reports highlight changes and mouse activity to the TreeControl hosting it.
 * The parent is looked up again on each use, so an item not hosted by a TreeControl ignores these.
 * A highlight change runs the parent's HighlightedItemCommand, and mouse enter, left-button down
 * and left-button up call the parent's notify methods.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Windows.Data;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// this the item type of a tree control
    /// </summary>
    public class TreeControlItem : ListBoxItem
    {
        /// <summary>
        /// Defaults to false; any change redraws the item and runs OnIsHighlightedPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty IsHighlightedProperty = System.Windows.DependencyProperty.Register("IsHighlighted", typeof (bool), typeof (TreeControlItem), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, OnIsHighlightedPropertyChanged));
        /// <summary>
        /// indicate whether item is highlighted
        /// </summary>
        public bool IsHighlighted
        {
            get { return (bool)GetValue(IsHighlightedProperty); }
            set { SetValue(IsHighlightedProperty, value); }
        }

        // 拿到当前 treeControlItem 的 parentTreeControl
        private TreeControl ParentTreeControl
        {
            get { return ItemsControl.ItemsControlFromItemContainer(this) as TreeControl; }
        }

        private static void OnIsHighlightedPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            TreeControlItem item = (TreeControlItem)obj;
            if (item.ParentTreeControl == null) return;
            // Turning the highlight on passes the node's Item as the payload; turning it off
            // passes null.
            CommandHelper.ExecuteCommand(item.ParentTreeControl.HighlightedItemCommand, item, (bool)args.NewValue ? (item.DataContext as TreeControl.TreeNode).Item : null);
        }

        /// <summary>
        /// set the value of the IsHighlight of the item
        /// </summary>
        /// <param name="isHighlighted"></param>
        public void SetIsHighlighted(bool isHighlighted)
        {
            // SetCurrentValue changes the value without replacing a binding or local value set on
            // IsHighlighted.
            SetCurrentValue(IsHighlightedProperty, isHighlighted);
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            e.Handled = true;
            // 调用的是 parentTreeControl  NotifyItemEnter
            this.ParentTreeControl?.NotifyItemEnter(this);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // The base handler runs first, then the parent is told about the press.
            this.ParentTreeControl?.NotifyItemMouseDown(this);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            this.ParentTreeControl?.NotifyItemMouseUp(this);
        }
    }
}
