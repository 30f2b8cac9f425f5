using System.Windows.Controls.Primitives;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The scroll bar that the program's own controls build in code (the text view's vertical bar).
    /// It keeps ScrollBar's default style key, so the application's ScrollBar style dresses it.
    /// </summary>
    public class AffinityScrollBar : ScrollBar
    {
    }
}
