/*
 * The constructor only runs InitializeComponent, so all of this control's layout and bindings are
 * declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for ExposureAdjustmentLayerControl.xaml
    /// </summary>
    public partial class ExposureAdjustmentLayerControl : System.Windows.Controls.UserControl
    {
        public ExposureAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }
    }
}
