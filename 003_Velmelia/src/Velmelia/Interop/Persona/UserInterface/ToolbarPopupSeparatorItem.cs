namespace Velmelia.Interop.Persona.UserInterface
{
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// A Visual Separator which appears in Toolbar Popup Menus.
    /// </summary>
    public class ToolbarPopupSeparatorItem : ToolbarPopupMenuItem
    {
    }
}
