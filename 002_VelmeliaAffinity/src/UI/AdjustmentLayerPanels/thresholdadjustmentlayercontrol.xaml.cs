/*
 * Code-behind of a WPF user control whose layout lives entirely in its XAML.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for ThresholdAdjustmentLayerControl.xaml
    /// </summary>
    public partial class ThresholdAdjustmentLayerControl : UserControl
    {
        public ThresholdAdjustmentLayerControl()
        {
            // InitializeComponent builds the XAML's elements; removing it leaves an empty control.
            this.InitializeComponent();
        }
    }
}
