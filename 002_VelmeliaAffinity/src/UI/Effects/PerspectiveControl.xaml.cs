/*
 * Grid-based control whose code-behind does nothing beyond loading its XAML-defined content in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for PerspectiveControl
    /// </summary>
    public partial class PerspectiveControl : Grid
    {
        public PerspectiveControl()
        {
            InitializeComponent();
        }
    }
}
