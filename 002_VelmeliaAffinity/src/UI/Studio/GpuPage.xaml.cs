/*
 * Shows graphics card information from a GpuPageDataSource held as the DataContext. The page
 * passes its visibility to the data source on every change and opens a centred GPUToysDialog from
 * a button.
 */
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona.Data;
using System.Windows;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// A page for showing graphics card info
    /// </summary>
    public partial class GpuPage
    {
        public GpuPage()
        {
            InitializeComponent();

            DataSource = new GpuPageDataSource();

            IsVisibleChanged += Page_IsVisibleChanged;
        }

        private void Page_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Called on both show and hide, with the new IsVisible value.
            DataSource.Update(IsVisible);
        }

        private GpuPageDataSource DataSource
        {
            get { return (GpuPageDataSource)DataContext; }
            set { DataContext = value; }
        }

        private void GPUToysButton_Click(object sender, RoutedEventArgs eventArgs)
        {
            GPUToysDialog dialog = new GPUToysDialog();
            dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            dialog.ShowDialog();
        }
    }
}
