namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets the default raster format of the document to IA16
    /// </summary>
    public class DocumentRasterFormatIA16Command : Command
    {
        
    }
}
