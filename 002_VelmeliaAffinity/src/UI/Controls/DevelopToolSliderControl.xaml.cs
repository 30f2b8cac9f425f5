using Velmelia.Affinity.UI.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Interaction logic for DevelopToolSliderControl.xaml
    /// </summary>
    public partial class DevelopToolSliderControl
    {
    }
}
