/*
 * Hosts the stacked-results list. A new AstroStackResultsPageViewModel is its data context, with
 * notifications hooked only while the page is visible.
 */
using Microsoft.Win32;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.UI.Controls;

namespace Velmelia.Affinity.UI.Studio.AstroStack
{
    /// <summary>
    /// Interaction logic for AstroStackResultsPage.xaml
    /// </summary>
    public partial class AstroStackResultsPage : Border
    {
        public AstroStackResultsPage()
        {
            InitializeComponent();
            
            DataContext = new AstroStackResultsPageViewModel();
            IsVisibleChanged += (sender, e) =>
            {
                ((AstroStackResultsPageViewModel)DataContext).InstallNotifications(IsVisible);
            };
        }

        /// <summary>
        /// Converts the list box's selected rows into an IndexSet of their indices and executes the
        /// view model's selection command with it.
        /// </summary>
        private void Results_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((AstroStackResultsPageViewModel)DataContext).SelectionChangedCommand.Execute(AstroStackItem.Indexes(((ListBox)sender).SelectedItems));
        }
    }
}
