/*
 * Its constructor does nothing beyond InitializeComponent, so this control's content and bindings
 * are defined entirely by its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for ChannelMixerAdjustmentLayerControl.xaml
    /// </summary>
    public partial class ChannelMixerAdjustmentLayerControl : UserControl
    {
        public ChannelMixerAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }
    }
}
