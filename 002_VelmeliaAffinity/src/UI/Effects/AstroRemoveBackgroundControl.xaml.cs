/*
 * Code-behind for a Grid-based effect control whose constructor only loads the content defined in
 * its XAML.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for AstroRemoveBackgroundControl.xaml
    /// </summary>
    public partial class AstroRemoveBackgroundControl : Grid
    {
        public AstroRemoveBackgroundControl()
        {
            InitializeComponent();
        }
    }
}
