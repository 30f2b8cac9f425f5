/*
 * Code-behind that only loads the control's XAML in the constructor; the control adds no fields,
 * handlers or overrides of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for ColourBalanceAdjustmentLayerControl.xaml
    /// </summary>
    public partial class ColourBalanceAdjustmentLayerControl : System.Windows.Controls.UserControl
    {
        public ColourBalanceAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }
    }
}
