/*
 * Code-behind for a channel list page that uses a ChannelsPageDataSource as its DataContext, tells
 * it about visibility changes through InstallNotifications, and on right-click opens the context
 * menu that the clicked channel item supplies itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Studio
{
    public partial class ChannelsPage : Border
    {
        public ChannelsPage()
        {
            InitializeComponent();

            // The data source is created once per page instance and stays its DataContext, so the
            // visibility handler below always reaches the same object.
            DataContext = new ChannelsPageDataSource(Application.Current);

            IsVisibleChanged += ChannelsPage_IsVisibleChanged;
        }

        private void ChannelsPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The soft cast plus the null-conditional call means a DataContext of another type is
            // skipped without an error.
            var dataSource = DataContext as ChannelsPageDataSource;
            dataSource?.InstallNotifications(IsVisible);
        }

        private void ItemsControl_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // An already handled right-click is left alone, so inner elements can keep their own
            // menus.
            if (!e.Handled)
            {
                var contextMenuHost = ((DependencyObject)e.OriginalSource).FindVisualAncestorOfType<ContentPresenter>();

                if (contextMenuHost != null)
                {
                    // The menu belongs to the item, not the page, so an item whose ContextMenu is
                    // null shows nothing.
                    var channel = contextMenuHost.DataContext as ChannelsDataSourceItemBase;

                    if (channel != null)
                    {
                        var contextMenu = channel.ContextMenu;
                        if (contextMenu != null)
                        {
                            // Tag carries the channel for the menu's commands, and the menu is its
                            // own DataContext so bindings inside it can reach Tag.
                            contextMenu.Tag = channel;
                            contextMenu.DataContext = contextMenu;
                            contextMenu.PlacementTarget = contextMenuHost;
                            contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                            contextMenu.IsOpen = true;
                        }
                    }
                }
            }
        }
    }
}
