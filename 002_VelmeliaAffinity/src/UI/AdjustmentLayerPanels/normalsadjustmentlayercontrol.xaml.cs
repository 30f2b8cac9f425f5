/*
 * Code-behind for a user control declared in XAML; its constructor only loads that markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for NormalsAdjustmentLayerControl.xaml
    /// </summary>
    public partial class NormalsAdjustmentLayerControl : UserControl
    {
        public NormalsAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }
    }
}
