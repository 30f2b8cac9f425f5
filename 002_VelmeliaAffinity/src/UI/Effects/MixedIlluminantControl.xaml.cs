using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for MixedIlluminantControl.xaml
    /// </summary>
    public partial class MixedIlluminantControl : Grid
    {
        public MixedIlluminantControl()
        {
            // Layout and bindings come from the XAML; there is no code-behind logic.
            InitializeComponent();
        }
    }
}
