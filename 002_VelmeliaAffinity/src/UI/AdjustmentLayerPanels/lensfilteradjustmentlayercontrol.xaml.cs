/*
 * A user control whose only code is the constructor's InitializeComponent call, leaving its
 * content and bindings to the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for LensFilterAdjustmentLayerControl.xaml
    /// </summary>
    public partial class LensFilterAdjustmentLayerControl : System.Windows.Controls.UserControl
    {
        public LensFilterAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }
    }
}
