using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The studio page of the swatches, found by its identifier in PageIds and shown or hidden by its
    /// toggle command; nothing in the program reads more of it.
    /// </summary>
    public partial class SwatchPage : Border
    {
        public SwatchPage()
        {
            InitializeComponent();
        }
    }
}
