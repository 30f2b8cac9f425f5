using System;
using System.Collections;
using System.Runtime.ConstrainedExecution;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Velmelia.Interop.Persona.Help;
using Velmelia.Windows;
using Velmelia.Windows.Data;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// A specialized combo box that can display list of suggestions based on the current search text.
	/// </summary>
	[TemplatePart(Name = "PART_Popup", Type = typeof(Popup))]
	[TemplatePart(Name = "PART_EditableTextBox", Type = typeof(TextBox))]
	public class SearchCombo : ItemsControl
	{
		private const string PART_Popup = "PART_Popup";
		private const string PART_EditableTextBox = "PART_EditableTextBox";
		private const string PART_Label = "PART_Label";
		private const string PART_ScrollViewer = "PART_ScrollViewer";

		private Popup DropDown { get; set; }
		private TextBox EditableTextBox { get; set; }
		private ScrollViewer ScrollViewer { get; set; }
		private TextBlock Label { get; set; }
		internal Panel ItemsHost { get; set; }

		/// <summary>
		/// Raised when enter key press or items get selected.
		/// </summary>
		public event SearchComboSelect Select;

		/// <summary>
		/// Command to perform a search.
		/// </summary>
		public ICommand SearchCommand => new DelegateCommand(OnSearchButton);

		/// <summary>
		/// Reactivates the text box if the label is showing, then empties the text and closes the
		/// suggestion list.
		/// </summary>
		protected void OnSearchButton(object param)
		{
			if (!IsActive())
				Activate(true);
			Clear();
			Close();
		}

		private bool IsEditable => true;    // The SearchCombo is always in edit mode

		private bool HasMouseEnteredItemsHost { get; set; }

		private bool IsMouseOverItemsHost { get; set; }

		#region public properties

		/// <summary>
		/// Gets or sets a value indicating whether the dropdown, aka popup, is open.
		/// </summary>
		public bool IsDropDownOpen
		{
			get => (bool)GetValue(IsDropDownOpenProperty);
			set => SetValue(IsDropDownOpenProperty, value);
		}

		public static readonly DependencyProperty IsDropDownOpenProperty =
			DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(SearchCombo),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsDropDownOpenChanged));

		/// <summary>
		/// Gets or sets a value indicating whether the mouse wheel can be used to move the selection.
		/// </summary>
		public bool IsMouseWheelEnabled
		{
			get => (bool)GetValue(IsMouseWheelEnabledProperty);
			set => SetValue(IsMouseWheelEnabledProperty, value);
		}

		public static readonly DependencyProperty IsMouseWheelEnabledProperty =
			DependencyProperty.Register("IsMouseWheelEnabled", typeof(bool), typeof(SearchCombo),
				new PropertyMetadata(true));

		/// <summary>
		/// Gets or sets a value indicating this instance should stay open on edit.
		/// </summary>
		public bool StaysOpenOnEdit
		{
			get => (bool)GetValue(StaysOpenOnEditProperty);
			set => SetValue(StaysOpenOnEditProperty, value);
		}

		public static readonly DependencyProperty StaysOpenOnEditProperty =
			DependencyProperty.Register("StaysOpenOnEdit", typeof(bool), typeof(SearchCombo),
				new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Gets or sets the highlighted item command.
		/// </summary>
		/// <value>
		/// The highlighted item command.
		/// </value>
		public ICommand HighlightedItemCommand
		{
			get => (ICommand)GetValue(HighlightedItemCommandProperty);
			set => SetValue(HighlightedItemCommandProperty, value);
		}

		public static readonly DependencyProperty HighlightedItemCommandProperty =
			DependencyProperty.Register("HighlightedItemCommand", typeof(ICommand), typeof(SearchCombo));

		public object HighlightedItem
		{
			get => GetValue(HighlightedItemProperty);
			set => SetValue(HighlightedItemProperty, value);
		}

		/// <summary>
		/// Each change of the highlighted item runs HighlightedItemCommand with the new item (null
		/// when none is highlighted any more).
		/// </summary>
		public static readonly DependencyProperty HighlightedItemProperty =
			DependencyProperty.Register("HighlightedItem", typeof(object), typeof(SearchCombo),
				new PropertyMetadata(null, (d, e) => CommandHelper.ExecuteCommand(((SearchCombo)d).HighlightedItemCommand, (SearchCombo)d, e.NewValue)));

		/// <summary>
		/// Gets or sets the selected item command.
		/// </summary>
		public ICommand SelectedItemCommand
		{
			get => (ICommand)GetValue(SelectedItemCommandProperty);
			set => SetValue(SelectedItemCommandProperty, value);
		}

		public static readonly DependencyProperty SelectedItemCommandProperty =
			DependencyProperty.Register("SelectedItemCommand", typeof(ICommand), typeof(SearchCombo));

		/// <summary>
		/// Gets or sets the text displayed in the main box of the widget (not the droplist)
		/// </summary>
		public string DisplayText
		{
			get => (string)GetValue(DisplayTextProperty);
			set => SetValue(DisplayTextProperty, value);
		}

		public static readonly DependencyProperty DisplayTextProperty =
			DependencyProperty.Register("DisplayText", typeof(string), typeof(SearchCombo));

		/// <summary>
		/// Gets or sets the text in the editable portion of this control.
		/// </summary>
		public string EditingText
		{
			get => (string)GetValue(EditingTextProperty);
			set => SetValue(EditingTextProperty, value);
		}

		public static readonly DependencyProperty EditingTextProperty =
			DependencyProperty.Register("EditingText", typeof(string), typeof(SearchCombo),
				new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Gets or sets the command which gets fired when the mouse wheel is scrolled up in the editable textbox portion of the control.
		/// </summary>
		public ICommand IncrementCommand
		{
			get => (ICommand)GetValue(IncrementCommandProperty);
			set => SetValue(IncrementCommandProperty, value);
		}

		public static readonly DependencyProperty IncrementCommandProperty =
			DependencyProperty.Register("IncrementCommand", typeof(ICommand), typeof(SearchCombo));

		/// <summary>
		/// Gets or sets the command which gets fired when the mouse wheel is scrolled down in the editable textbox portion of the control.
		/// </summary>
		public ICommand DecrementCommand
		{
			get => (ICommand)GetValue(DecrementCommandProperty);
			set => SetValue(DecrementCommandProperty, value);
		}

		public static readonly DependencyProperty DecrementCommandProperty =
			DependencyProperty.Register("DecrementCommand", typeof(ICommand), typeof(SearchCombo));

		public void Clear()
		{
			EditableTextBox.Clear();
			EditableTextBox.Focus();
			suggestionText = "";
		}
		/// <summary>
		/// Only focus landing on the combo itself is redirected to the text box; focus reaching the
		/// text box directly passes through untouched.
		/// </summary>
		private static void OnGotFocus(object sender, RoutedEventArgs e)
		{
			SearchCombo combo = (SearchCombo)sender;
			if (!e.Handled && combo.IsEditable && combo.EditableTextBox != null && e.OriginalSource == combo)
			{
				combo.Clear();
				e.Handled = true;
			}
		}

		#endregion

		/// <summary>
		/// Called when [lost keyboard focus].
		/// </summary>
		/// <param name="e">The e.</param>
		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnLostKeyboardFocus(e);

			// Moving focus into a suggestion or the text box stays inside the control, so the
			// dropdown is kept open.
			if (e.NewFocus is SearchComboItem || e.NewFocus == EditableTextBox)
				return;

			this.Close();
			Activate(false);
		}

		/// <summary>
		/// Invoked when an unhandled LostMouseCapture attached event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The <see cref="T:System.Windows.Input.MouseEventArgs" /> that contains the event data.</param>
		private static void OnLostMouseCapture(object sender, MouseEventArgs e)
		{
			SearchCombo combo = (SearchCombo)sender;
			if (Mouse.Captured != combo)
			{
				if (e.OriginalSource == combo)
				{
					if (Mouse.Captured == null || !((DependencyObject)combo).IsLogicalAncestorOf(Mouse.Captured as DependencyObject))
					{
						combo.Close();
					}
				}
				else if (((DependencyObject)combo).IsLogicalAncestorOf(e.OriginalSource as DependencyObject))
				{
					// Capture is only retaken when no WPF element and no native window holds it,
					// so menus or drags elsewhere are not stolen from.
					if (combo.IsDropDownOpen && Mouse.Captured == null && Win32Methods.GetCapture() == IntPtr.Zero)
					{
						Mouse.Capture(combo, CaptureMode.SubTree);
						e.Handled = true;
					}
				}
				else
				{
					combo.Close();
				}
			}
		}

		#region event handling

		public bool IsActive()
		{
			return EditableTextBox.IsVisible;
		}

		private void Activate(bool bVis)
		{
			Label.Visibility = bVis ? Visibility.Hidden : Visibility.Visible;
			EditableTextBox.Visibility = bVis ? Visibility.Visible : Visibility.Hidden;
			if (bVis) EditableTextBox.Focus();
		}

		private static void OnPreviewMouseButtonDown(object sender, MouseButtonEventArgs e)
		{
			SearchCombo combo = (SearchCombo)sender;

			// The first click while the label shows only swaps to the text box and is consumed.
			if (!combo.IsActive())
			{
				combo.Activate(true);
				e.Handled = true;
				return;
			}

			if (!combo.IsEditable)
				return;

			Visual v0 = e.OriginalSource as Visual;
			Visual v1 = combo.EditableTextBox;
			// ignore clicks that aren't on the combobox portion of the control
			if (v0 == null || v1 == null || !v1.IsAncestorOf(v0))
				return;

			if (combo.IsDropDownOpen && !combo.StaysOpenOnEdit)
			{
				combo.Close();
			}
			else if (!combo.IsKeyboardFocusWithin)
			{
				combo.Focus();
				// prevent the click from reaching the text box if we gave the focus to the control itself
				e.Handled = true;
			}
		}

		private static void OnIsDropDownOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			SearchCombo combo = (SearchCombo)d;
			bool value = (bool)e.NewValue;
			if (value)
			{
				// Each reopen starts the suggestion list at the top, and subtree capture lets
				// clicks outside be seen so the list can close.
				combo.ScrollViewer.ScrollToVerticalOffset(0);
				Mouse.Capture(combo, CaptureMode.SubTree);
			}
			else
			{
				if (combo.IsKeyboardFocusWithin)
				{
					if (combo.IsEditable)
					{
						if (combo.EditableTextBox != null && !combo.EditableTextBox.IsKeyboardFocusWithin)
							combo.Focus();
					}
					else
					{
						combo.Focus();
					}
				}

				if (Mouse.Captured == combo)
					Mouse.Capture(null);

				combo.HighlightedItem = null;
			}
		}

		#endregion

		#region methods

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			this.DropDown = this.GetTemplateChild(PART_Popup) as Popup;
			this.EditableTextBox = this.GetTemplateChild(PART_EditableTextBox) as TextBox;
			this.Label = this.GetTemplateChild(PART_Label) as TextBlock;
			this.ScrollViewer = this.GetTemplateChild(PART_ScrollViewer) as ScrollViewer;
			// The control always starts in text box mode; missing template parts make Activate
			// throw here.
			Activate(true);
		}

		private void EditableTextBoxSite_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			if (IsMouseWheelEnabled)
			{
				if (e.Delta > 0)
				{
					CommandHelper.ExecuteCommand(IncrementCommand, this, DataContext);
					e.Handled = true;
				}
				else if (e.Delta < 0)
				{
					CommandHelper.ExecuteCommand(DecrementCommand, this, DataContext);
					e.Handled = true;
				}
			}
		}

		private static void OnMouseButtonDown(object sender, MouseButtonEventArgs e)
		{
			SearchCombo combo = (SearchCombo)sender;
			if (!combo.IsKeyboardFocusWithin)
			{
				combo.Focus();
			}
			e.Handled = true;
			if (Mouse.Captured == combo && e.OriginalSource == combo)
			{
				combo.Close();
			}
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			if (this.HasMouseEnteredItemsHost && !this.IsMouseOverItemsHost && this.IsDropDownOpen)
			{
				this.Close();
				e.Handled = true;
			}
			base.OnMouseLeftButtonUp(e);
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			int delta = 0;
			if (Keyboard.Modifiers == ModifierKeys.None)
			{
				switch (e.Key)
				{
					case Key.Enter:
						// Fire the select events: the highlighted item is selected, the typed text
						// is the editing text.
						if (HighlightedItem != null)
							CommandHelper.ExecuteCommand(SelectedItemCommand, this, HighlightedItem);
						else
							SetCurrentValue(EditingTextProperty, EditableTextBox.Text);
						Select?.Invoke(this, EditableTextBox.Text);

						// Clear the editable text box so that the suggestions box hides
						EditableTextBox.Text = "";

						Close();

						return;
					case Key.Up:
						delta = -1;
						break;
					case Key.Down:
						delta = +1;
						break;
				}
			}

			// Up and Down move the highlight through the suggestions clamped to both ends; the
			// first press with nothing highlighted picks item 0.
			if (delta != 0 && Items.Count != 0)
			{
				if (this.HighlightedItem == null)
				{
					HighlightAndDisplay(Items[0]);
				}
				else
				{
					int i = Items.IndexOf(this.HighlightedItem);
					// IndexOf gives -1 for an item no longer present, so Down lands on index 0 and
					// Up also stays at 0.
					i = Math.Min(Items.Count - 1, Math.Max(0, i + delta));
					HighlightAndDisplay(Items[i]);
				}

				e.Handled = true;
			}
			else
			{
				base.OnPreviewKeyDown(e);
			}
		}

		/// <summary>
		/// Suggestions are rebuilt only when the trimmed text changes, so arrow keys and modifier
		/// releases do not reset the list.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);

			string newText = (EditableTextBox.Text.Trim());

			// Suggestions come from a repository; a combo over its own items keeps them.
			if (Repository != null && suggestionText != newText)
			{
				suggestionText = newText;

				// Set highlighed item to null so that the user can freely highlight it once again.
				this.HighlightedItem = null;

				// clear last set of remarks.
				Items.Clear();

				// Empty text asks the repository nothing and leaves the list closed.
				ArrayList suggestions = newText.Length > 0 ? this.Repository.GetSuggestions(newText) : null;

				if (suggestions != null)
				{
					foreach (var item in suggestions)
					{
						Items.Add(item);
					}
				}
				this.IsDropDownOpen = suggestions != null && suggestions.Count > 0;
			}
		}

		/// <summary>
		/// The new item to highlight
		/// </summary>
		public void HighlightAndDisplay(object newItem)
		{
			// unhighlight the current item
			SearchComboItem current = ItemContainerGenerator.ContainerFromItem(this.HighlightedItem) as SearchComboItem;
			if (current != null)
			{
				current.SetHighlighted(false);
			}

			// set the global highlighted item to the new item
			this.HighlightedItem = newItem;

			// highlight and display the new item
			SearchComboItem current2 = ItemContainerGenerator.ContainerFromItem(this.HighlightedItem) as SearchComboItem;
			if (current2 != null)
			{
				current2.SetHighlighted(true);
				current2.BringIntoView();
				// Writing the highlighted text into the box also records it as suggestionText, so
				// the next key up does not treat it as a new search.
				suggestionText = EditableTextBox.Text = (this.HighlightedItem.ToString());
				EditableTextBox.Select(EditableTextBox.Text.Length, 0);
			}
		}

		#endregion

		#region internal methods (notitfications from SearchComboItem)

		internal void NotifySearchComboItemMouseUp(SearchComboItem comboBoxItem)
		{
			object item = ItemContainerGenerator.ItemFromContainer(comboBoxItem);
			if (item != null)
			{
				CommandHelper.ExecuteCommand(SelectedItemCommand, this, item);
				this.Select?.Invoke(this, item.ToString());
			}

			Close();
		}

		#endregion

		static SearchCombo()
		{
			EventManager.RegisterClassHandler(typeof(SearchCombo), Mouse.LostMouseCaptureEvent, new MouseEventHandler(OnLostMouseCapture));
			EventManager.RegisterClassHandler(typeof(SearchCombo), Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseButtonDown), true);
			EventManager.RegisterClassHandler(typeof(SearchCombo), Mouse.PreviewMouseDownEvent, new MouseButtonEventHandler(OnPreviewMouseButtonDown));
			EventManager.RegisterClassHandler(typeof(SearchCombo), UIElement.GotFocusEvent, new RoutedEventHandler(OnGotFocus));
		}

		private string suggestionText;

		public HelpRepository Repository;

		#region Methods
		private void Close()
		{
			if (this.IsDropDownOpen)
			{
				// SetCurrentValue keeps any two-way binding on IsDropDownOpen instead of replacing
				// it with a local value.
				this.SetCurrentValue(IsDropDownOpenProperty, false);
				this.HighlightedItem = null;
				EditableTextBox.Clear();
				suggestionText = "";
				if (this.IsKeyboardFocusWithin)
					Keyboard.ClearFocus();
			}

			// Items are cleared even when already closed, so stale suggestions never remain (items
			// the combo is given stay).
			if (ItemsSource == null)
				Items.Clear();
		}
		#endregion

		#region Overrides

		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return (item is SearchComboItem);
		}

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new SearchComboItem();
		}
		#endregion
	}
}
