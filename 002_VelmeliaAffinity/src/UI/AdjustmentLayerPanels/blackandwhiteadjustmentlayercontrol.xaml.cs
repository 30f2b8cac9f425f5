/*
 * Loads its XAML on construction and handles one click: the picker button looks up
 * IDocumentViewService from the running application and sets the current view's tool type to
 * BlackAndWhite, keeping no state of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for BlackAndWhiteAdjustmentLayerControl.xaml
    /// </summary>
    public partial class BlackAndWhiteAdjustmentLayerControl : UserControl
    {
        public BlackAndWhiteAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }

        private void PickerButton_Click(object sender, RoutedEventArgs e)
        {
            var iu = Application.Current.GetService<IDocumentViewService>();
            iu.CurrentView.ToolType = ToolType.BlackAndWhite;
        }
    }
}
