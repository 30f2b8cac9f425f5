/*
 * Shows a row of rating items, one per MaxRatings, with the first Rating items marked selected,
 * and lets the user pick a rating by clicking. RatingsControl rebuilds the RatingItem list
 * whenever MaxRatings or Rating changes and hands it, with the rating, to its RatingsListBox. That
 * list box creates RatingsListBoxItem containers, which forward mouse enter, leave and up to it.
 * Hover lights items up to the pointer, and a click sets or clears the rating and raises
 * RatingChanged, after which the control stores the rating and runs SelectedRatingCommand.
 */
using Velmelia.Windows;
using Velmelia.Windows.Data;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Interaction logic for RatingsControl.xaml
	/// </summary>
	public partial class RatingsControl : UserControl
	{
		public static readonly DependencyProperty MaxRatingsProperty =
			DependencyProperty.Register("MaxRatings", typeof(int), typeof(RatingsControl), new PropertyMetadata(5, OnMaxRatingsChanged));

		/// <summary>
		/// Defaults to -1, so no item is selected until a rating is set; any value at or below zero
		/// selects none.
		/// </summary>
		public static readonly DependencyProperty RatingProperty =
			DependencyProperty.Register("Rating", typeof(int), typeof(RatingsControl), new PropertyMetadata(-1, OnRatingChanged));

		public static readonly DependencyProperty SelectedRatingCommandProperty =
			DependencyProperty.Register("SelectedRatingCommand", typeof(ICommand), typeof(RatingsControl), new PropertyMetadata(null));

		List<RatingItem> _ratingItems;

		public List<RatingItem> RatingItems
		{
			get
			{
				return _ratingItems;
			}
		}

		private static void OnMaxRatingsChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			var control = (RatingsControl)o;
			control.UpdateRatings();
		}

		private static void OnRatingChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			var control = (RatingsControl)o;
			control.Rating = (int)e.NewValue;
			control.UpdateRatings();
		}

		public int MaxRatings
		{
			get { return (int)GetValue(RatingsControl.MaxRatingsProperty); }
			set { SetValue(RatingsControl.MaxRatingsProperty, value); }
		}

		public int Rating
		{
			get { return (int)GetValue(RatingsControl.RatingProperty); }
			set { SetValue(RatingsControl.RatingProperty, value); }
		}

		public ICommand SelectedRatingCommand
		{
			get { return (ICommand)GetValue(SelectedRatingCommandProperty); }
			set { SetValue(SelectedRatingCommandProperty, value); }
		}

		public RatingsControl()
		{
			InitializeComponent();
			listBox.RatingChanged += ListBox_RatingChanged;
			UpdateRatings();
		}

		private void ListBox_RatingChanged(object sender, RatingEventArgs e)
		{
			// Update the Rating property when it was changed by the listbox component
			Rating = e.Rating;
			// Runs after Rating is set, so the command receives the new value, and the items have
			// been rebuilt if it changed.
			CommandHelper.ExecuteCommand(SelectedRatingCommand, this, Rating);
		}

		private void UpdateRatings()
		{
			// A new list is built each time rather than updating the old one; for example
			// MaxRatings 5 and Rating 2 gives two selected items, then three unselected.
			_ratingItems = new List<RatingItem>();

			for (int i = 0; i < MaxRatings; i++)
			{
				_ratingItems.Add(new RatingItem(i < Rating));
			}

			// The list box keeps its own copy of the rating for hover and click logic, so it is
			// brought in step here.
			listBox.Rating = Rating;
			listBox.ItemsSource = _ratingItems;
		}
	}

	public class RatingItem : NotifyPropertyChanged
	{
		bool _isSelected;

		public bool IsSelected
		{
			get { return _isSelected; }
			set { AssignAndNotify(ref _isSelected, value, () => IsSelected); }
		}

		public RatingItem(bool selected)
		{
			_isSelected = selected;
		}
	}

	public class RatingsListBoxItem : ListBoxItem
	{
		protected override void OnMouseEnter(MouseEventArgs e)
		{
			base.OnMouseEnter(e);
			e.Handled = true;

			RatingsListBox parentListBox = ParentListBox;
			// ParentListBox is null when this container is not inside a RatingsListBox, and then
			// nothing happens.
			parentListBox?.NotifyItemEnter(this, true);
		}
		protected override void OnMouseUp(MouseButtonEventArgs e)
		{
			base.OnMouseUp(e);
			e.Handled = true;

			RatingsListBox parentListBox = ParentListBox;
			parentListBox?.NotifyItemSelected(this);
		}

		protected override void OnMouseLeave(MouseEventArgs e)
		{
			base.OnMouseLeave(e);
			e.Handled = true;

			RatingsListBox parentListBox = ParentListBox;
			parentListBox?.NotifyItemEnter(this, false);
		}

		private RatingsListBox ParentListBox
		{
			get
			{
				var itemsControl = ItemsControl.ItemsControlFromItemContainer(this);
				return itemsControl as RatingsListBox;
			}
		}
	}

	public class RatingEventArgs : EventArgs
	{
		public int Rating;
	}

	public class RatingsListBox : ListBox
	{
		public int Rating { get; set; }

		public event EventHandler<RatingEventArgs> RatingChanged;

		protected override System.Windows.DependencyObject GetContainerForItemOverride()
		{
			return new RatingsListBoxItem();
		}

		/// <summary>
		/// Repaints items 0 through the hovered index: on enter all are selected, on leave each
		/// falls back to whether it lies below Rating. With Rating 2, entering index 3 selects 0 to
		/// 3; leaving clears 2 and 3.
		/// </summary>
		public void NotifyItemEnter(RatingsListBoxItem item, bool entered)
		{
			var index = ItemContainerGenerator.IndexFromContainer(item);

			// Show the up arrow for any items up to and including the current index
			for (int i = 0; i <= index; i++)
			{
				var dpo = ItemContainerGenerator.ContainerFromIndex(i);
				var ratingItem = (RatingItem)ItemContainerGenerator.ItemFromContainer(dpo);
				ratingItem.IsSelected = entered || i < Rating;
			}
		}

		public void NotifyItemSelected(RatingsListBoxItem item)
		{
			var index = ItemContainerGenerator.IndexFromContainer(item);

			// Clicking the item at the current rating clears it to 0; any other item sets its
			// one-based position, so with Rating 3 index 2 gives 0 and index 4 gives 5.
			if (Rating == (index + 1))
			{
				// Deselect the one and only selected item
				Rating = 0;
			}
			else
			{
				Rating = index + 1;
			}

			// Notify the rating has changed
			RatingChanged(this, new RatingEventArgs() { Rating = Rating });
		}
	}
}
