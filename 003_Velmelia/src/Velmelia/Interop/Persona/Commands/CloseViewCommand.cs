namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Closes the current view; enabled while there is one. The engine carries it out.
    /// </summary>
    public class CloseViewCommand : ViewCommand
    {
    }
}
