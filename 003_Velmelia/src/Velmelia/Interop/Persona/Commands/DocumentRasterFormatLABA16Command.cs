namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets the default raster format of the current document to LABA16
    /// </summary>
    public class DocumentRasterFormatLABA16Command : Command
    {
    }
}
