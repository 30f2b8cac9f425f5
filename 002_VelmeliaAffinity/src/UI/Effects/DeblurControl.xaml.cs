using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for DeblurControl.xaml
    /// </summary>
    public partial class DeblurControl : Grid
    {
        public DeblurControl()
        {
            // Layout and bindings come from the XAML; there is no code-behind logic.
            InitializeComponent();
        }
    }
}
