using Velmelia.Affinity.Effects;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for NewShadowsHighlightsControl
    /// </summary>
    public partial class NewShadowsHighlightsControl: Grid
    {
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public NewShadowsHighlightsControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
