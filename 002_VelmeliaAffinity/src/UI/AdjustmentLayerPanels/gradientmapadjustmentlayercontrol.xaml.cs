/*
 * A user control with no logic in code: construction loads the XAML through InitializeComponent
 * and nothing else runs here.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Affinity.UI.Controls;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for GradientMapAdjustmentLayerControl.xaml
    /// </summary>
    public partial class GradientMapAdjustmentLayerControl : UserControl
    {
        public GradientMapAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }
    }
}
