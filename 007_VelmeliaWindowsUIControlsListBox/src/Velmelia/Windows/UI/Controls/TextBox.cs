namespace Velmelia.Windows.UI.Controls
{
    /// <summary>
    /// The text box the panels style (with the look of the system text box unless a style says
    /// otherwise).
    /// </summary>
    public class TextBox : System.Windows.Controls.TextBox
    {
    }
}
