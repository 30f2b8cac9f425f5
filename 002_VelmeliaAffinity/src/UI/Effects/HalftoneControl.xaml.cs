using Velmelia.Affinity.Effects;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for HalftoneControl.xaml
    /// </summary>
    public partial class HalftoneControl : Grid
    {
        
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public HalftoneControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
