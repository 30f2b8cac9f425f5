using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Combo box that reports the item highlighted in its open list (HighlightedItem and
	/// HighlightedItemChanged), so that it can be previewed before it is chosen. Closing the list
	/// clears the highlight. Type-ahead finds items by ItemString.
	/// </summary>
	public class PreviewComboBox : ComboBox
	{
		public static readonly DependencyProperty HighlightedItemProperty =
			DependencyProperty.Register("HighlightedItem", typeof(object), typeof(PreviewComboBox),
				new FrameworkPropertyMetadata(null, OnHighlightedItemPropertyChanged));

		public event EventHandler HighlightedItemChanged;

		public object HighlightedItem
		{
			get => GetValue(HighlightedItemProperty);
			set => SetValue(HighlightedItemProperty, value);
		}

		/// <summary>
		/// The text of an item, which type-ahead matches against.
		/// </summary>
		public virtual string ItemString(object item)
		{
			return item?.ToString();
		}

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new PreviewComboBoxItem();
		}

		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is PreviewComboBoxItem;
		}

		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			base.PrepareContainerForItemOverride(element, item);
			string text = ItemString(item);
			if (text != null)
				TextSearch.SetText((UIElement)element, text);
		}

		protected override void OnDropDownClosed(EventArgs e)
		{
			base.OnDropDownClosed(e);
			HighlightedItem = null;
		}

		internal void OnContainerHighlighted(PreviewComboBoxItem container)
		{
			if (IsDropDownOpen)
				HighlightedItem = ItemContainerGenerator.ItemFromContainer(container);
		}

		private static void OnHighlightedItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			PreviewComboBox combo = (PreviewComboBox)d;
			combo.HighlightedItemChanged?.Invoke(combo, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Item of a PreviewComboBox: tells its combo when it becomes the highlighted one.
	/// </summary>
	public class PreviewComboBoxItem : ComboBoxItem
	{
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			if (e.Property == IsHighlightedProperty && (bool)e.NewValue)
				(ItemsControl.ItemsControlFromItemContainer(this) as PreviewComboBox)?.OnContainerHighlighted(this);
		}
	}
}
