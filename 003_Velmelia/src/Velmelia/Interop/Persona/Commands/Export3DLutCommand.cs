namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Exports the adjustments of the current document as a 3D LUT; enabled while there is a view. The
    /// engine makes the ExportLUTDataSource and asks IUserInterfaceService.ShowExportLUTDialog for it.
    /// </summary>
    public class Export3DLutCommand : ViewCommand
    {
    }
}
