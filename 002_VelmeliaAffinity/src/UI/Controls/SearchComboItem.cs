using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Item within a <see cref="SearchCombo" />.
	/// </summary>
	public class SearchComboItem : ComboBoxItem
	{
		/// <summary>
		/// Sets the item as selected
		/// </summary>
		/// <param name="value"><c>true</c> selected, <c>false</c> not selected.</param>
		public void SetHighlighted(bool value)
		{
			IsHighlighted = value;
		}

		/// <summary>
		/// Called when [left button up].
		/// </summary>
		/// <param name="e">The e.</param>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			// Marked handled so the click does not also reach SearchCombo's own left-button-up
			// close logic.
			e.Handled = true;

			// Without an owning SearchCombo the click selects nothing.
			SearchCombo itemsControl = ItemsControl.ItemsControlFromItemContainer(this) as SearchCombo;
			if (itemsControl != null)
			{
				itemsControl.NotifySearchComboItemMouseUp(this);
			}

			base.OnMouseLeftButtonUp(e);
		}

	}
}
