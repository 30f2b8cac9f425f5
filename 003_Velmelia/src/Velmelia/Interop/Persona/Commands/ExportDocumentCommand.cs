namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Exports the document of the current view; enabled while there is a view. The engine carries it
    /// out and asks IUserInterfaceService.ShowExportDialog for the settings.
    /// </summary>
    public class ExportDocumentCommand : ViewCommand
    {
    }
}
