/*
 * A user control whose code-behind only calls InitializeComponent, so everything it shows and
 * binds comes from the XAML loaded at construction.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for BrightnessContrastAdjustmentLayerControl.xaml
    /// </summary>
    public partial class BrightnessContrastAdjustmentLayerControl : System.Windows.Controls.UserControl
    {
        public BrightnessContrastAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }
    }
}
