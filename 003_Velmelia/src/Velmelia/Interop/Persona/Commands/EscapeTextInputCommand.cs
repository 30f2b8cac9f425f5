namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Controllers;

    /// <summary>
    /// Command used to exit in-place text editing.
    /// </summary>
    public class EscapeTextInputCommand : SelectionCommand
    {
    }
}
