namespace Velmelia.Affinity.UI.Dialogs.Export
{
	using Velmelia.Interop.Persona.Commands;
	using Velmelia.Windows.UI;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Input;

	/// <summary>
	/// An amalgamation of a ListBox (list of groups, with giant expanders, stacked atop one another) and
	/// an ItemsControl (Group container defers to require an items host on generation to instantiate its items).
	/// </summary>
	public class AccordionListBox : ListBox
	{
		/// <summary>
		/// Each read returns a new DelegateCommand, so every binding gets its own instance.
		/// </summary>
		public ICommand ExpandedCommand
		{ get { return new DelegateCommand(OnExpanded); } }

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new AccordionListBoxItem();
		}

		/// <summary>
		/// The param is the group to open. Every other realised expander is collapsed, so at most
		/// one stays open.
		/// </summary>
		private void OnExpanded(object param)
		{
			var view = CollectionViewSource.GetDefaultView(this.ItemsSource);
			for (int i = 0; i < view.Groups.Count; ++i)
			{
				var group = view.Groups[i] as CollectionViewGroup;
				var lbi = this.ItemContainerGenerator.ContainerFromItem(group) as UIElement;
				Expander expander = lbi.FindVisualDescendentOfType<Expander>();
				if (group != param)
				{
					if (expander != null)
						expander.IsExpanded = false;					// Collapse everything that wasn't requested.
				}
				else
				{
					// Maintains a reference to the current expanding control
					var ds = this.DataContext as Velmelia.Interop.Persona.Export.ExportDialogDataSource;
					if (ds != null)
						ds.OnFormatChanged(i);

					if (expander != null)
						expander.IsExpanded = true;
				}
			}
		}
	}

	/// <summary>
	/// AccordionListBox creates this container for each group.
	/// </summary>
	public class AccordionListBoxItem : ListBoxItem
	{
		// With the amalgamation of ListBox/GroupItems the design now goes insane.  The amalgamation exposed some design
		// flaws from both.  The first requirement of the original ListBox design is that the user can navigate the items from 
		// the up/down keys and that the scrollviewer will scroll to accomodate the newly selected item.

		// This would look fine with a ListBox that had typical ListBoxItems as typical ListBoxes don't expand, they just drop
		// the control to 0x0 when the selected ListBoxItem has been rendered away.  The design of the expander in this ListBox
		// entailed that all ListBoxItems actually appear to be huge.

		// So when ListBoxItems pass MouseEnter events and the left mouse is down ... then the ListBoxItem sets itself as the active
		// selected item in the structure and the scrollviewer responds by trying to scroll to bring the item into view.  The
		// parent ListBox won't respond because the Expander captures the event as Handled.

		// The effect is that I've got all the J animation working everywhere, but instead of one smooth animation over the whole
		// ListBox on mouse down, as soon as the user moves the mouse over an item in the ListBox, the whole lot will jump
		// around trying to get back in sync.  A right mess.

		// When I added IsMouseOver to GroupItem (to make it bind to linesbetweenitems), I added some mouse down event handling to
		// the GroupItem that consumes the mouse down event, preventing it reaching the Expander, that allowed the expander
		// design to be usable and preserved the original functionality without design changes.... but then the ListBox's
		// animations stopped working because now, the ListBox is done by the time the Expander animations would have expanded,
		// due to constantly consuming selection requests.

		// To fix this issue, I've hacked the mouse enter event to somehow 'consume' mouse left button down events that the user
		// then drags over the ListBox.  If the left mouse button down operation is in progress when MouseEnter passes, it's
		// given its handled state, so the ListBox_SelectedItem handler doesn't try to change the scroll position to accomodate it.

		protected override void OnMouseEnter(MouseEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Pressed)
				e.Handled = true;
 		}
	}
}
