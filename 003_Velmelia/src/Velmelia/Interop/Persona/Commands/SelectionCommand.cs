namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Base class for commands which act on the current selection.
    /// </summary>
    public abstract class SelectionCommand : Command
    {
    }
}
