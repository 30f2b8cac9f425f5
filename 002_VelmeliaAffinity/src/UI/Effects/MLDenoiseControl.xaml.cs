using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for MLDenoiseControl.xaml
    /// </summary>
    public partial class MLDenoiseControl : Grid
    {
        public MLDenoiseControl()
        {
            // Layout and bindings come from the XAML; there is no code-behind logic.
            InitializeComponent();
        }
    }
}
