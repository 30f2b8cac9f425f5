namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets the default raster format of the document to RGBA32
    /// </summary>
    public class DocumentRasterFormatRGBA32Command : Command
    {
    }
}
