using Velmelia.Affinity.Effects;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{

    /// <summary>
    /// Interaction logic for LensDistortionControl.xaml
    /// </summary>
    public partial class LensDistortionControl : Grid
    {
        
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public LensDistortionControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
