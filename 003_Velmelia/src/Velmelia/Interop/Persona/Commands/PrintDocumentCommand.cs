namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Prints the document of the current view; enabled while there is a view. The engine carries it
    /// out.
    /// </summary>
    public class PrintDocumentCommand : ViewCommand
    {
    }
}
