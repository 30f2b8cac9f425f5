using Velmelia.Affinity.Effects;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{

    /// <summary>
    /// Interaction logic for MinimumBlurControl.xaml
    /// </summary>
    public partial class MinimumBlurControl : Grid
    {
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public MinimumBlurControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
