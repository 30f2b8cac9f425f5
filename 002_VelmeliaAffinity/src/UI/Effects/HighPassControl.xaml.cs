using Velmelia.Affinity.Effects;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for HighPassControl
    /// </summary>
    public partial class HighPassControl : Grid
    {
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public HighPassControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
