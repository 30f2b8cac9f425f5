namespace Velmelia.Affinity.UI.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// An item for CheckedComboBox
    /// </summary>
    public class CheckedComboBoxItem : ContentControl, Velmelia.Affinity.UI.IKeyboardFocusClient
    {
        public static readonly DependencyProperty IsHighlightedProperty =
            DependencyProperty.Register("IsHighlighted", typeof(bool),
                typeof(CheckedComboBoxItem), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Binds two-way by default, so a binding on IsChecked writes a toggle back to its source
        /// without Mode=TwoWay. Journal keeps the value across journal navigation.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool),
            typeof(CheckedComboBoxItem), new FrameworkPropertyMetadata(false,
                FrameworkPropertyMetadataOptions.Journal | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnIsCheckedChanged));

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        private static void OnIsCheckedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
        }

        public bool IsHighlighted
        {
            get { return (bool)GetValue(IsHighlightedProperty); }
            set { SetValue(IsHighlightedProperty, value); }
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Marked handled so ancestors see the focus change as already dealt with. Which item
            // is highlighted is left to the owning list.
            e.Handled = true;

            // Defer to the owning ComboBox parent to set the highlighted item
            if (ItemsControl.ItemsControlFromItemContainer(this) is CheckedComboBox parent)
            {
                // Focus and mouse-enter make the same parent call, so keyboard and mouse
                // highlighting are decided in one place.
                parent.NotifyCheckedComboBoxItemEnter(this);
            }

            base.OnGotKeyboardFocus(e);
        }

        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseEnter(e);

            // Defer to the owning ComboBox parent to set the highlighted item
            if (ItemsControl.ItemsControlFromItemContainer(this) is CheckedComboBox parent)
            {
                parent.NotifyCheckedComboBoxItemEnter(this);
            }
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseLeave(e);

            // Defer to the owning ComboBox parent to set the highlighted item
            if (ItemsControl.ItemsControlFromItemContainer(this) is CheckedComboBox parent && parent.IsDropDownOpen && Mouse.Captured == parent)
            {
                // The highlight is cleared only while the drop-down is open and the parent holds
                // mouse capture. Leaving an item that is not the highlighted item's container
                // keeps the current highlight, as does a null or ungenerated container.
                var container = parent.ItemContainerGenerator.ContainerFromItem(parent.HighlightedItem) as CheckedComboBoxItem;

                // Only remove the reference if the dropdown is currently open and this item is the container for the 'Highlighted Item'
                if (container == this)
                {
                    parent.SetHighlightedItem(null);
                }
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // The release is consumed here. Whatever it does to the item is decided by the parent.
            e.Handled = true;

            // Defer to the owning ComboBox parent to process the interaction
            if (ItemsControl.ItemsControlFromItemContainer(this) is CheckedComboBox parent)
            {
                parent.NotifyCheckedComboBoxItemMouseUp(this);
            }

            base.OnMouseLeftButtonUp(e);
        }


        /// <summary>
        /// Keyboard-focus client contract: an item claims a key only when it sits in a
        /// CheckedComboBox that claims it. Outside one, it always returns false.
        /// </summary>
        public bool HandlesKey(System.Windows.Input.Key key)
        {
            return (ItemsControl.ItemsControlFromItemContainer(this) is CheckedComboBox parent) && parent.HandlesKey(key);
        }
    }
}
