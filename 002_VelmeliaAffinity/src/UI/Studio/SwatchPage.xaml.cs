using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The studio page of the swatches, found by its identifier in PageIds and shown or hidden by its
    /// toggle command. Its swatches view (sg) holds the palette data source that the add-to-swatches
    /// commands use.
    /// </summary>
    public partial class SwatchPage : Border
    {
        public SwatchPage()
        {
            InitializeComponent();
        }
    }
}
