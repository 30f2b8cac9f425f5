/*
 * Hosts the astro-stack options view with its own AstroStackOptionsPageViewModel. Becoming visible
 * installs the tool notifications and refreshes; hiding removes them.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio.AstroStack
{
    /// <summary>
    /// Interaction logic for AstroStackOptionsPage.xaml
    /// </summary>
    public partial class AstroStackOptionsPage : Border
    {
        public AstroStackOptionsPage()
        {
            InitializeComponent();

            DataContext = new AstroStackOptionsPageViewModel();

            IsVisibleChanged += (sender, e) =>
            {
                ((AstroStackOptionsPageViewModel)DataContext).InstallNotifications(IsVisible);
            };
        }
    }
}
