/*
 * Code-behind of a WPF user control; the constructor loads the XAML and does nothing else.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for SoftProofAdjustmentLayerControl.xaml
    /// </summary>
    public partial class SoftProofAdjustmentLayerControl : UserControl
    {
        public SoftProofAdjustmentLayerControl()
        {
            // Without this call, the elements declared in the XAML are never created.
            this.InitializeComponent();
        }
    }
}
