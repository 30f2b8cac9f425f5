using Velmelia.Affinity.Effects;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{

    /// <summary>
    /// Interaction logic for the HazeRemovalControl
    /// </summary>
    public partial class HazeRemovalControl : Grid
    {
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public HazeRemovalControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
