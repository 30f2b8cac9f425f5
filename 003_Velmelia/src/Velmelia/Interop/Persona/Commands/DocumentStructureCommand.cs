namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Base class for commands, which only require a selection to act on.
    /// </summary>
    public abstract class DocumentStructureCommand : SelectionCommand
    {
    }
}
