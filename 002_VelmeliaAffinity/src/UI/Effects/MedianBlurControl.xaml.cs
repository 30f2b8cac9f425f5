using Velmelia.Affinity.Effects;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for MedianBlurControl.xaml
    /// </summary>
    public partial class MedianBlurControl : Grid
    {
        /// <summary>
        /// Initialises a new control
        /// </summary>
        public MedianBlurControl()
        {
            // Loads the XAML layout; named elements from it are null until this call has run.
            InitializeComponent();
        }
    }
}
