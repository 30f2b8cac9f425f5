namespace Velmelia.Affinity.UI.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// A combo box whose items are check boxes (CheckedComboBoxItem): clicking an item checks or
    /// unchecks it and the drop-down stays open, so several items can be checked in turn. The item
    /// under the mouse or the keyboard is the highlighted item.
    /// </summary>
    public class CheckedComboBox : ComboBox, Velmelia.Affinity.UI.IKeyboardFocusClient
    {
        private object m_highlightedItem;

        /// <summary>
        /// The item (not its container) that is highlighted, or null.
        /// </summary>
        public object HighlightedItem
        {
            get { return m_highlightedItem; }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new CheckedComboBoxItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is CheckedComboBoxItem;
        }

        /// <summary>
        /// Highlights the item, and only it; null highlights none.
        /// </summary>
        public void SetHighlightedItem(object item)
        {
            if (m_highlightedItem != null && ItemContainerGenerator.ContainerFromItem(m_highlightedItem) is CheckedComboBoxItem oldContainer)
            {
                oldContainer.IsHighlighted = false;
            }

            m_highlightedItem = item;

            if (m_highlightedItem != null && ItemContainerGenerator.ContainerFromItem(m_highlightedItem) is CheckedComboBoxItem newContainer)
            {
                newContainer.IsHighlighted = true;
            }
        }

        public void NotifyCheckedComboBoxItemEnter(CheckedComboBoxItem item)
        {
            SetHighlightedItem(ItemContainerGenerator.ItemFromContainer(item));
        }

        /// <summary>
        /// A click checks or unchecks the item; the drop-down stays open.
        /// </summary>
        public void NotifyCheckedComboBoxItemMouseUp(CheckedComboBoxItem item)
        {
            item.IsChecked = !item.IsChecked;
        }

        /// <summary>
        /// While the drop-down is open the box takes the keys that move the highlight, check the
        /// highlighted item and close the drop-down.
        /// </summary>
        public bool HandlesKey(Key key)
        {
            if (!IsDropDownOpen)
                return false;

            switch (key)
            {
                case Key.Up:
                case Key.Down:
                case Key.Space:
                case Key.Enter:
                case Key.Escape:
                    return true;
                default:
                    return false;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Space checks or unchecks the highlighted item instead of closing the drop-down.
            if (IsDropDownOpen && e.Key == Key.Space && m_highlightedItem != null)
            {
                if (ItemContainerGenerator.ContainerFromItem(m_highlightedItem) is CheckedComboBoxItem container)
                {
                    container.IsChecked = !container.IsChecked;
                    e.Handled = true;
                    return;
                }
            }

            base.OnKeyDown(e);
        }
    }
}
