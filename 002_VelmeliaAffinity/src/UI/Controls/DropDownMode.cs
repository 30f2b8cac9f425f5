
namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// How a toolbar item opens its drop-down: not at all, on a click of its button (Common), when
    /// its toggle is checked (Toggle), or on a right click or a click of the button's expander
    /// (Popup).
    /// </summary>
    public enum DropDownMode
    {
        None,
        Common,
        Toggle,
        Popup
    }
}
