/*
 * Code-behind of a WPF user control whose elements are declared only in its XAML.
 */
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for PosteriseAdjustmentLayerControl.xaml
    /// </summary>
    public partial class PosteriseAdjustmentLayerControl : UserControl
    {
        public PosteriseAdjustmentLayerControl()
        {
            // The generated InitializeComponent builds the XAML's elements; skip it and nothing
            // shows.
            this.InitializeComponent();
        }
    }
}
