using Velmelia.Affinity.Effects;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for MotionBlurControl.xaml
    /// </summary>
    public partial class MotionBlurControl : Grid
    {
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public MotionBlurControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
