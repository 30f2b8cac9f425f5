/*
 * A word-count control whose visibility follows the ShowWordCount application setting and whose
 * button opens a menu for choosing what the count covers. The constructor creates a
 * WordCountDataSource and makes it the DataContext. It then sets the initial visibility from the
 * setting and subscribes to the notification service for later changes to that setting. The click
 * handler builds a fresh context menu with one checkable item per StoryCountType, each headed by
 * that type's count from the data source. Choosing an item sets DataSource.CountType through
 * OnChangeCountType.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Workspaces;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Interaction logic for WordCountControl.xaml
    /// </summary>
    public partial class WordCountControl : UserControl
    {
        /// <summary>
        /// The data source used by the word count control
        /// </summary>
        public WordCountDataSource DataSource { get; set; }

        /// <summary>
        /// The DataContext and visibility are set before InitializeComponent, so the XAML content
        /// is created with both already in place.
        /// </summary>
        public WordCountControl()
        {
            // create the datasource for the control
            DataSource = new WordCountDataSource(Application.Current);
            // Elements created from XAML inherit this context, so their bindings resolve against
            // the data source.
            DataContext = DataSource;

            // get whether we should be showing this item or not
            ApplicationSettings appSettings = Interop.Persona.Application.Current.GetSettings<ApplicationSettings>();
            // Collapsed rather than Hidden, so a hidden counter takes up no layout space.
            if (appSettings.ShowWordCount)
            {
                Visibility = Visibility.Visible;
            }
            else
            {
                Visibility = Visibility.Collapsed;
            }

            InitializeComponent();

            // listen to future messages about whether we should be showing this item or not
            var notificationService = Interop.Persona.Application.Current.GetService<INotificationService>();
            // The handler re-reads the setting, so the event only signals that something changed.
            notificationService.ShowWordCountChanged += NotificationService_ShowWordCountChanged;
        }

        /// <summary>
        /// EventArgs carries no value here, so the current setting is fetched again and the same
        /// rule as in the constructor is applied.
        /// </summary>
        private void NotificationService_ShowWordCountChanged(object sender, EventArgs e)
        {
            // get whether we should be showing this item or not
            ApplicationSettings appSettings = Interop.Persona.Application.Current.GetSettings<ApplicationSettings>();
            if (appSettings.ShowWordCount)
            {
                Visibility = Visibility.Visible;
            }
            else
            {
                Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// A new menu is built on each click, so every header count and check mark reflects the
        /// state at that moment.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ContextMenu contextMenu = new ContextMenu();

            if (contextMenu != null)
            {
                Style menuItemStyle = System.Windows.Application.Current.FindResource("ContextMenuItemStyle") as Style;

                // Each header is the string GetCountForType returns for that type, fetched now
                // with the same flags for all five items. The check mark shows which type is
                // current.
                contextMenu.Items.Add(new MenuItem()
                {
                    Header = DataSource.GetCountForType(StoryCountType.CurrentPage, updateCurrent: true, excludeShapeText: false),
                    Command = new DelegateCommand(OnChangeCountType),
                    Style = menuItemStyle,
                    IsCheckable = true,
                    IsChecked = (DataSource.CountType == StoryCountType.CurrentPage),

                    CommandParameter = StoryCountType.CurrentPage
                });

                contextMenu.Items.Add(new MenuItem()
                {
                    Header = DataSource.GetCountForType(StoryCountType.VisiblePages, updateCurrent: true, excludeShapeText: false),
                    Command = new DelegateCommand(OnChangeCountType),
                    Style = menuItemStyle,
                    IsCheckable = true,
                    IsChecked = (DataSource.CountType == StoryCountType.VisiblePages),

                    CommandParameter = StoryCountType.VisiblePages
                });

                contextMenu.Items.Add(new MenuItem()
                {
                    Header = DataSource.GetCountForType(StoryCountType.Spread, updateCurrent: true, excludeShapeText: false),
                    Command = new DelegateCommand(OnChangeCountType),
                    Style = menuItemStyle,
                    IsCheckable = true,
                    IsChecked = (DataSource.CountType == StoryCountType.Spread),

                    CommandParameter = StoryCountType.Spread
                });

                contextMenu.Items.Add(new MenuItem()
                {
                    Header = DataSource.GetCountForType(StoryCountType.EntireStory, updateCurrent: true, excludeShapeText: false),
                    Command = new DelegateCommand(OnChangeCountType),
                    Style = menuItemStyle,
                    IsCheckable = true,
                    IsChecked = (DataSource.CountType == StoryCountType.EntireStory),

                    CommandParameter = StoryCountType.EntireStory
                });

                contextMenu.Items.Add(new MenuItem()
                {
                    Header = DataSource.GetCountForType(StoryCountType.EntireSelection, updateCurrent: true, excludeShapeText: false),
                    Command = new DelegateCommand(OnChangeCountType),
                    Style = menuItemStyle,
                    IsCheckable = true,
                    IsChecked = (DataSource.CountType == StoryCountType.EntireSelection),

                    CommandParameter = StoryCountType.EntireSelection
                });

                // Anchored to this control and placed above it, for example at the bottom edge of
                // a window.
                contextMenu.PlacementTarget = this;
                contextMenu.Placement = PlacementMode.Top;
                contextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// The cast holds for every item built in Button_Click, because each one passes a
        /// StoryCountType as its parameter.
        /// </summary>
        private void OnChangeCountType(object parameter)
        {
            DataSource.CountType = (StoryCountType)parameter;
        }
    }
}
