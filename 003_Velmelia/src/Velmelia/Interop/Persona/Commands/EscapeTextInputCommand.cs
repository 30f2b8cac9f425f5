namespace Velmelia.Interop.Persona.Commands
{

    /// <summary>
    /// Command used to exit in-place text editing.
    /// </summary>
    public class EscapeTextInputCommand : SelectionCommand
    {
    }
}
