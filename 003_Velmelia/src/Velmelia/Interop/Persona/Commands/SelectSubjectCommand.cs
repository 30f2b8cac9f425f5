namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Selects the subject of the image in the current view; the engine carries it out.
    /// </summary>
    public class SelectSubjectCommand : ViewCommand
    {
    }
}
