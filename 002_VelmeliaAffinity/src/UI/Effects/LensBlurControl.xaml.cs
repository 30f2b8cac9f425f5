using Velmelia.Affinity.Effects;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for LensBlurControl
    /// </summary>
    public partial class LensBlurControl : Grid
    {
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public LensBlurControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
