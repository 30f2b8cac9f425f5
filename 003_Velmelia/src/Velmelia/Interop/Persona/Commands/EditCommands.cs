namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The edit commands below are carried out by the engine on the document of the current view;
    /// they are enabled while there is a view.
    /// </summary>
    public class UndoCommand : ViewCommand
    {
    }

    public class RedoCommand : ViewCommand
    {
    }

    public class CutCommand : ViewCommand
    {
    }

    public class CopyCommand : ViewCommand
    {
    }
}
