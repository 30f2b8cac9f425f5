/*
 * Provides a text box with a drop-down list of suggestions. Typing filters the suggestion source
 * and opens the popup when anything matches, and picking a list item writes that item's text back
 * into the box. Template parts are looked up in OnApplyTemplate and wired to mouse, focus and text
 * handlers. Text, SelectedItem and the inner TextBox form a loop: a list selection sets
 * SelectedItem, which sets Text, which writes the inner box, whose change event would set Text
 * again. Two setting flags break that loop. The arrow keys move the list selection while focus
 * stays in the text box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Studio.Index
{
    [TemplatePart(Name = "PART_Popup", Type = typeof(Popup))]
    [TemplatePart(Name = "PART_ListBox", Type = typeof(ListBox))]
    [TemplatePart(Name = "PART_TextBox", Type = typeof(TextBox))]
    [TemplatePart(Name = "PART_ToggleButton", Type = typeof(ToggleButton))]
    internal class SuggestionTextBox : Control
    {
        /// <summary>
        /// Whether the suggestion popup is open. Typing, losing focus, clicking an item, Escape and
        /// the arrow keys all write it through IsPopupOpen.
        /// </summary>
        public static readonly DependencyProperty IsPopupOpenProperty =
            DependencyProperty.Register("IsPopupOpen", typeof(bool), typeof(SuggestionTextBox),
                                        new FrameworkPropertyMetadata(false));

        public bool IsPopupOpen
        {
            get { return (bool)GetValue(IsPopupOpenProperty); }
            set { SetValue(IsPopupOpenProperty, value); }
        }

        ListBox listBox;
        TextBox textBox;

        /// <summary>
        /// The list item under the pointer at mouse down, or null. ListBox_MouseUp reads it and
        /// then clears it, so each click is judged on its own.
        /// </summary>
        ListBoxItem clickTarget;

        /// <summary>
        /// SelectionChanged is a routed event, so registering it on the control itself catches it
        /// as it bubbles up from the template's list box.
        /// </summary>
        public SuggestionTextBox()
        {
            // We need to handle the click through an event handler rather than binding to the
            // SelectedItem property to avoid issues with double clicking on an item failing
            // to add it to the textbox.
            AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(OnSelectionChanged));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Each part is found by name and cast with 'as', so a template that lacks a part
            // leaves that field null and its handlers unattached.
            listBox = Template.FindName("PART_ListBox", this) as ListBox;
            textBox = Template.FindName("PART_TextBox", this) as TextBox;

            if (listBox != null)
            {
                listBox.PreviewMouseDown += ListBox_PreviewMouseDown;
                listBox.MouseUp += ListBox_MouseUp;
            }

            if (textBox != null)
            {
                textBox.LostFocus += TextBox_LostFocus;
                textBox.TextChanged += TextBox_TextChanged;
            }

            var button = Template.FindName("PART_ToggleButton", this) as ToggleButton;
            if (button != null)
            {
                button.Click += ToggleButton_Click;
            }
        }

        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // Acts only when IsPopupOpen is true at click time, and re-filters by the text already
            // in the box. Example: if "zzz" matches nothing, the source is filtered again with the
            // empty string.
            if (IsPopupOpen && ItemsSource != null && textBox != null)
            {
                ItemsSource.Filter(textBox.Text);

                // If filtering yields no results show everything again.
                if (!ItemsSource.Any())
                {
                    ItemsSource.Filter(string.Empty);
                }
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Skipped while OnTextChanged is pushing Text into the box, so a text update driven by
            // a selection neither re-filters nor clears the selection it came from.
            if (!settingTextFromExternal && ItemsSource != null && textBox != null)
            {
                ItemsSource.Filter(textBox.Text);

                // The popup opens only when the filter leaves at least one suggestion, and closes
                // when the text matches none.
                IsPopupOpen = ItemsSource.Any();

                // When the text changes, nuke the selected item so that the
                // selected item updates when the user selects an item from the list.
                SelectedItem     = null;
                // Clearing the list's selection raises SelectionChanged with no added items, which
                // OnSelectionChanged ignores. The null SelectedItem is ignored by
                // OnSelectedItemChanged too, so Text is not overwritten.
                listBox.SelectedItem = null;

                try
                {
                    // Marks the write as typing, so OnTextChanged copies the text back without
                    // selecting all of it; with everything selected, the next keystroke would
                    // replace what was typed.
                    settingTextFromTyping = true;
                    Text = textBox.Text;
                }
                finally
                {
                    settingTextFromTyping = false;
                }
            }
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            IsPopupOpen = false;
        }

        private void ListBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // For single/double click, keep track of where mouse down occurred.
            clickTarget = e.OriginalSource.FindVisualAncestorOfType<ListBoxItem>();
        }

        private void ListBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // If either the mouse-down or the mouse-up lookup yields null, the popup stays open.
            var uiSender = e.OriginalSource.FindVisualAncestorOfType<ListBoxItem>();

            // Only close the popup if both mouse up and down happened on an item.
            if (uiSender != null && clickTarget != null)
            {
                IsPopupOpen = false;
            }

            clickTarget = null;
        }

        public ISuggestionsSource ItemsSource
        {
            get { return (ISuggestionsSource)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(ISuggestionsSource), typeof(SuggestionTextBox),
                                        new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnItemsSourceChanged)));

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var source = (SuggestionTextBox)d;
            var oldUnits = (ISuggestionsSource)e.OldValue;
            var newUnits = source.ItemsSource;
            source.OnItemsSourceChanged(oldUnits, newUnits);
        }

        /// <summary>
        /// Hands the new source straight to the inner list box. If this runs before the template is
        /// applied, listBox is null and the source is not passed on here.
        /// </summary>
        protected virtual void OnItemsSourceChanged(ISuggestionsSource oldItemsSource, ISuggestionsSource newItemsSource)
        {
            if (listBox != null)
            {
                listBox.ItemsSource = newItemsSource;
            }
        }

        /// <summary>
        /// Re-entrancy guards. settingTextFromExternal is true while OnTextChanged writes the inner
        /// box, and settingTextFromTyping is true while TextBox_TextChanged writes Text. Each is
        /// reset in a finally block, so an exception cannot leave it set.
        /// </summary>
        private bool settingTextFromExternal;
        private bool settingTextFromTyping;

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Shares TextBlock's Text property identity through AddOwner, with its own empty-string
        /// default and change callback.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            TextBlock.TextProperty.AddOwner(typeof(SuggestionTextBox),
                                            new FrameworkPropertyMetadata(string.Empty, new PropertyChangedCallback(OnTextChanged)));

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var source  = (SuggestionTextBox)d;
            var oldText = (string)e.OldValue;
            var newText = source.Text;
            source.OnTextChanged(oldText, newText);
        }

        protected virtual void OnTextChanged(string oldText, string newText)
        {
            // having to manage moving the text into our textbox is weird
            if (textBox != null)
            {
                try
                {
                    settingTextFromExternal = true;
                    // Writing the inner box may raise its TextChanged event, and the external flag
                    // tells TextBox_TextChanged to ignore it.
                    textBox.Text = newText;

                    // Only select all the text when changing it externally.
                    if (!settingTextFromTyping)
                    {
                        textBox.SelectAll();
                    }
                }
                finally
                {
                    settingTextFromExternal = false;
                }
            }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Reuses Selector's SelectedItem property through AddOwner. The default is null, and a
        /// null value never rewrites Text.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            Selector.SelectedItemProperty.AddOwner(typeof(SuggestionTextBox),
                                            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnSelectedItemChanged)));

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var source  = (SuggestionTextBox)d;
            var oldItem = e.OldValue;
            var newItem = source.SelectedItem;
            source.OnSelectedItemChanged(oldItem, newItem);
        }

        protected virtual void OnSelectedItemChanged(object oldSelectedItem, object newSelectedItem)
        {
            // Null items are skipped, so clearing the selection while typing leaves the typed text
            // intact. Example: choosing an item sets Text to that item's GetItemText string, which
            // OnTextChanged puts in the box and selects in full.
            if (ItemsSource != null && newSelectedItem != null)
            {
                // Refresh what's in the text property.
                Text = ItemsSource.GetItemText(newSelectedItem);
            }
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Work around this issue: https://social.msdn.microsoft.com/Forums/en-US/ec42e450-9a6c-4028-9bb8-27e5f68baf79/double-click-doesnt-trigger-item-clicked-event-in-a-listbox?forum=wpf.
            if (ItemsSource != null && textBox != null && e.AddedItems.Count > 0) // Grab the first added item.
            {
                // Only the first added item is used. Events that only remove items have no added
                // items and leave SelectedItem unchanged.
                SelectedItem = e.AddedItems[0];
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            // Handle input directly from keyboard.
            var root                  = FocusManager.GetFocusScope(this);
            IInputElement elementWithFocus = FocusManager.GetFocusedElement(root);

            // Escape is checked before the list conditions, so it closes the popup and refocuses
            // the box even when there are no suggestions.
            if (e.Key == Key.Escape)
            {
                this.IsPopupOpen = false;
                this.textBox.Focus();
                e.Handled = true;
            }
            else if (listBox != null && ItemsSource != null && ItemsSource.Any())
            {
                // Handling the preview event lets the arrow keys drive the list while the caret
                // stays in the text box, and Handled keeps the box from acting on them too.
                // Example: with no selection (index -1), Down selects index 0.
                if (e.Key == Key.Down)
                {
                    listBox.SelectedIndex = listBox.SelectedIndex + 1;
                    IsPopupOpen = true;

                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    // Up stops at the first item instead of returning to no selection. From index
                    // 3 it selects 2; from 0 or from -1 (Math.Max(0, -2) = 0) it selects 0.
                    listBox.SelectedIndex = Math.Max(0, listBox.SelectedIndex - 1);
                    IsPopupOpen           = true;

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Selects all text in the inner box. Does nothing before the template supplies a text box.
        /// </summary>
        public void SelectAll()
        {
            textBox?.SelectAll();
        }
    }
}
