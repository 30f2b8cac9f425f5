using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Control for the astro structure tool
    /// </summary>
    public partial class AstroStructureToolControl : Grid
    {
        public AstroStructureToolControl()
        {
            // Layout and bindings come from the XAML; there is no code-behind logic.
            InitializeComponent();
        }
    }
}
