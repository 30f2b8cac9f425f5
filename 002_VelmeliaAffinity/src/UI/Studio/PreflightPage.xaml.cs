/*
 * Page code-behind that creates a preflight data source from the running application and makes it
 * the binding context. It opens the preflight profile manager panel only when a document view is
 * current, and hands its XAML-defined context menu to the studio host.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for PreflightPage.xaml
    /// </summary>
    public partial class PreflightPage : IStudioContextMenu
    {
        public static uint UID
        {
            get
            {
                return 0x50726550;
            }
        }

        protected PreflightPageDataSource ViewModel { get; set; }

        public PreflightPage()
        {
            InitializeComponent();
            ViewModel = new PreflightPageDataSource(Application.Current);
            DataContext = ViewModel;
        }

        private void EditProfile_Click(object sender, RoutedEventArgs e)
        {
            if (Interop.Persona.Application.GetCurrentView() != null)
            {
                var panelService = Application.Current.GetService<PanelService>();
                panelService.ShowPreflightProfileManager();
            }
        }

        /// <summary>
        /// Specify any additional menu items
        /// </summary>
        public ContextMenu GetContextMenu()
        {
            // Returns the same resource instance on every call; a key missing from Resources
            // yields null.
            return (ContextMenu)Resources["ContextMenu"];
        }
    }
}
