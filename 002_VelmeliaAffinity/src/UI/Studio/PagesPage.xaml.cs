using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Affinity.UI.Studio.Pages;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the pages studio page, over a <see cref="Pages.PagesPageViewModel"/>: its masters
	/// and spreads, the pages selected in them, and its actions, as buttons, as the lists' menus and
	/// as the page's own menu.
	/// </summary>
	public partial class PagesPage : Border, Velmelia.Windows.UI.Studio.Controls.IStudioContextMenu
	{
		public static uint UID
		{
			get { return PageIds.PagesPage; }
		}

		public PagesPage()
		{
			InitializeComponent();

			// The running application must implement IServiceProvider, or this cast throws.
			DataContext = new Pages.PagesPageViewModel((IServiceProvider)Application.Current);

			// The view model follows the document only while the page is shown.
			IsVisibleChanged += PagesPage_IsVisibleChanged;
		}

		public ContextMenu GetContextMenu()
		{
			return (ContextMenu)Resources["ContextMenu"];
		}

		private PagesPageViewModel ViewModel
		{
			get { return (PagesPageViewModel)DataContext; }
		}

		private void PagesPage_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			ViewModel.OnIsVisibleChanged(IsVisible);
		}

		private void SpreadsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ViewModel.Select(spreadsList.SelectedItems.Cast<SpreadThumbnailViewModel>().SelectMany(spread => spread.PageIndexes).ToList());
		}

		private void MastersList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			SpreadThumbnailViewModel master = mastersList.SelectedItem as SpreadThumbnailViewModel;
			ViewModel.MouseDownSpread = master;
			if (master != null)
			{
				ViewModel.SelectMaster(master);
			}
			else
			{
				ViewModel.ClearMasterSelection();
			}
		}

		/// <summary>
		/// A double click shows the whole spread or master in the view; showing it clears the page
		/// selection, so the list of spreads is cleared too.
		/// </summary>
		private void List_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			SpreadThumbnailViewModel spread = ((ListBox)sender).SelectedItem as SpreadThumbnailViewModel;
			if (spread != null)
			{
				ViewModel.ShowPage(spread, HitZone.AllPages);
				spreadsList.UnselectAll();
			}
		}

		private void SpreadsList_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			ViewModel.PrepareContextMenu();
			FillMenu(spreadsList.ContextMenu, ViewModel.SpreadsContextMenuItems);
		}

		private void MastersList_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			ViewModel.PrepareMasterSpreadsContextMenu();
			FillMenu(mastersList.ContextMenu, ViewModel.MasterSpreadsContextMenuItems);
		}

		/// <summary>
		/// The view model's menu items as menu entries; its null items are separators.
		/// </summary>
		private static void FillMenu(ContextMenu menu, IEnumerable<MenuItemViewModel> items)
		{
			Style menuItemStyle = System.Windows.Application.Current.FindResource("ContextMenuItemStyle") as Style;
			Style separatorStyle = System.Windows.Application.Current.FindResource("SeparatorMenuItemStyle") as Style;
			menu.Items.Clear();
			foreach (MenuItemViewModel item in items)
			{
				menu.Items.Add(item == null
					? new MenuItem { Style = separatorStyle }
					: new MenuItem { Header = item.Caption, Command = item.Command, CommandParameter = item.CommandParameter, Style = menuItemStyle });
			}
		}
	}
}
