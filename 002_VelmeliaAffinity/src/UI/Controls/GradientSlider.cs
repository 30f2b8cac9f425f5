using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The slider of a gradient's stops, such as the gradient map adjustment's.
    /// </summary>
    public class GradientSlider : Control
    {
    }
}
