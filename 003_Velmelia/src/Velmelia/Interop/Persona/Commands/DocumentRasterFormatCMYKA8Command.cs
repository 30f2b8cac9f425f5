namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Sets the primary raster format of the document to CMYKA8
    /// </summary>
    public class DocumentRasterFormatCMYKA8Command : Command
    {
        /// <summary>
        /// Takes no arguments; the target format is fixed by the class.
        /// </summary>
        public DocumentRasterFormatCMYKA8Command()
            : base()
        {
        }
    }
}
