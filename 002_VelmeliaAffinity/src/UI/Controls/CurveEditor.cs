using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Shows a curve, such as the pressure curve on the button of a CurvePicker.
    /// </summary>
    public class CurveEditor : Control
    {
    }
}
