using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio.AstroStack
{
    /// <summary>
    /// Content of the astro stack files page: the files of the stack, kept by
    /// <see cref="AstroStackFilesPageViewModel"/>.
    /// </summary>
    public partial class AstroStackFilesPage : Border
    {
        /// <summary>
        /// As on the results page, notifications follow visibility: the list is refreshed when the
        /// page is shown and left untouched while it is hidden.
        /// </summary>
        public AstroStackFilesPage()
        {
            InitializeComponent();

            DataContext = new AstroStackFilesPageViewModel();
            IsVisibleChanged += (sender, e) =>
            {
                ((AstroStackFilesPageViewModel)DataContext).InstallNotifications(IsVisible);
            };
        }

        private void Files_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((AstroStackFilesPageViewModel)DataContext).SelectionChangedCommand.Execute(AstroStackItem.Indexes(((ListBox)sender).SelectedItems));
        }
    }
}
