/*
 * Code-behind for a user control declared in XAML; its constructor only loads that markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for LUT3DAdjustmentLayerControl.xaml
    /// </summary>
    public partial class LUT3DAdjustmentLayerControl : UserControl
    {
        public LUT3DAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }
    }
}
