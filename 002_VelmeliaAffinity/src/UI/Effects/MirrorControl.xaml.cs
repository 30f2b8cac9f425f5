using Velmelia.Affinity.Effects;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for MirrorControl.xaml
    /// </summary>
    public partial class MirrorControl : Grid
    {

        /// <summary>
        /// Initialises a new control
        /// </summary>
        public MirrorControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }

    }
}
