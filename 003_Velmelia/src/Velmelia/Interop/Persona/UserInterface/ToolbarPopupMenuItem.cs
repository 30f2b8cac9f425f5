namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// An entry of a toolbar's popup menu; a separator is one kind of entry.
    /// </summary>
    public class ToolbarPopupMenuItem
    {
    }
}
