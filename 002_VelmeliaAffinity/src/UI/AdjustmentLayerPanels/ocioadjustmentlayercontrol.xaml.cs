/*
 * Code-behind of a WPF user control; its content comes from the paired XAML, with nothing added in
 * code.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for OCIOAdjustmentLayerControl.xaml
    /// </summary>
    public partial class OCIOAdjustmentLayerControl : UserControl
    {
        public OCIOAdjustmentLayerControl()
        {
            // InitializeComponent loads that XAML; without this call the control stays empty.
            this.InitializeComponent();
        }
    }
}
