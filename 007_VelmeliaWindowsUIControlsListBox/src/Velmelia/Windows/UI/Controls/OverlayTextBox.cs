using System.Windows;

namespace Velmelia.Windows.UI.Controls
{
    /// <summary>
    /// A text box that stands over other content (an input line laid over a page); its look
    /// comes from the style keyed by this type.
    /// </summary>
    public class OverlayTextBox : TextBox
    {
        static OverlayTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OverlayTextBox), new FrameworkPropertyMetadata(typeof(OverlayTextBox)));
        }
    }
}
