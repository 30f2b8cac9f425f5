/*
 * Construction only calls InitializeComponent; the control's content, and any use of the custom
 * controls it imports, lives in its XAML rather than in code.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Affinity.UI.Controls;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for SaturationHueCurvesAdjustmentLayerControl.xaml
    /// </summary>
    public partial class SaturationHueCurvesAdjustmentLayerControl : System.Windows.Controls.UserControl
    {
        public SaturationHueCurvesAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }
    }
}
