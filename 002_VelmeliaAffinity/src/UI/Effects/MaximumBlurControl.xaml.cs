using Velmelia.Affinity.Effects;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{

    /// <summary>
    /// Interaction logic for MaximumBlurControl.xaml
    /// </summary>
    public partial class MaximumBlurControl : Grid
    {
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public MaximumBlurControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
