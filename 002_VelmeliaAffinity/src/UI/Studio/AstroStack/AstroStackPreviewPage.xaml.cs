/*
 * Hosts the astro-stack preview view with its own AstroStackPreviewPageViewModel, installing that
 * model's tool notifications when the page becomes visible and removing them when it is hidden.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio.AstroStack
{
    /// <summary>
    /// Interaction logic for AstroStackPreviewPage.xaml
    /// </summary>
    public partial class AstroStackPreviewPage : Border
    {
        public AstroStackPreviewPage()
        {
            InitializeComponent();

            DataContext = new AstroStackPreviewPageViewModel();

            IsVisibleChanged += (sender, e) =>
            {
                ((AstroStackPreviewPageViewModel)DataContext).InstallNotifications(IsVisible);
            };
        }
    }
}
