/*
 * Creates its own RAW options view model as data context and subscribes it to tool notifications
 * only while the page is visible, unsubscribing whenever it is hidden.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio.AstroStack
{
    /// <summary>
    /// Interaction logic for AstroStackRAWOptionsPage.xaml
    /// </summary>
    public partial class AstroStackRAWOptionsPage : Border
    {
        public AstroStackRAWOptionsPage()
        {
            InitializeComponent();

            DataContext = new AstroStackRAWOptionsPageViewModel();
            IsVisibleChanged += (sender, e) =>
                {
                    ((AstroStackRAWOptionsPageViewModel)DataContext).InstallNotifications(IsVisible);
                };
        }
    }
}
