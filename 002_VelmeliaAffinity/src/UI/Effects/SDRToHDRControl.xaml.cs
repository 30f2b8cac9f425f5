using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for SDRToHDRControl.xaml
    /// </summary>
    public partial class SDRToHDRControl : Grid
    {
        public SDRToHDRControl()
        {
            // Layout and bindings come from the XAML; there is no code-behind logic.
            InitializeComponent();
        }
    }
}
