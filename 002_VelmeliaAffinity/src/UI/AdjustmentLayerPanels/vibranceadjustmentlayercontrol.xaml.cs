/*
 * Code-behind of a WPF user control; its elements come from the XAML, none from code.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for VibranceAdjustmentLayerControl.xaml
    /// </summary>
    public partial class VibranceAdjustmentLayerControl : UserControl
    {
        public VibranceAdjustmentLayerControl()
        {
            // The generated InitializeComponent loads the XAML; without it the control shows
            // nothing.
            this.InitializeComponent();
        }
    }
}
