namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Finds the next match of the find and replace search; the engine carries it out.
    /// </summary>
    public class FindNextCommand : ViewCommand
    {
    }
}
