namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets the default raster format of the document to RGBA16
    /// </summary>
    public class DocumentRasterFormatRGBA16Command : Command
    {
    }
}
