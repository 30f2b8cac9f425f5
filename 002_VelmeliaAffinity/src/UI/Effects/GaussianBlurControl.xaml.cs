using Velmelia.Affinity.Effects;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{

    /// <summary>
    /// Interaction logic for GaussianBlurControl.xaml
    /// </summary>
    public partial class GaussianBlurControl : Grid
    {
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public GaussianBlurControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
