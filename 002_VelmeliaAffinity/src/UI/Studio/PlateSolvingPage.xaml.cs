/*
 * Hosts a plate-solving page backed by a PlateSolvingPageDataSource, created in the constructor
 * and stored as the data context.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for PlateSolvingPage.xaml
    /// </summary>
    public partial class PlateSolvingPage : Border
    {
        public PlateSolvingPage()
        {
            InitializeComponent();

            DataContext = new PlateSolvingPageDataSource();
            IsVisibleChanged += PlateSolvingPage_IsVisibleChanged;
        }

        /// <summary>
        /// The handler reads the current IsVisible on each change and tells the data source to
        /// install or remove its notifications.
        /// </summary>
        private void PlateSolvingPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ((PlateSolvingPageDataSource)DataContext).InstallNotifications(IsVisible);
        }
    }
}
