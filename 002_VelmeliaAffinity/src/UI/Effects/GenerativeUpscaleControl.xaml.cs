/*
 * Code-behind for a Grid-derived control; its constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for GenerativeUpscaleControl.xaml
    /// </summary>
    public partial class GenerativeUpscaleControl : Grid
    {
        public GenerativeUpscaleControl()
        {
            InitializeComponent();
        }
    }
}
