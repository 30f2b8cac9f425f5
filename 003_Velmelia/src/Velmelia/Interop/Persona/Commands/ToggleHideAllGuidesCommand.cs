namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Hides or shows all the guides of the current view; the engine carries it out.
    /// </summary>
    public class ToggleHideAllGuidesCommand : CheckedViewCommand
    {
    }
}
