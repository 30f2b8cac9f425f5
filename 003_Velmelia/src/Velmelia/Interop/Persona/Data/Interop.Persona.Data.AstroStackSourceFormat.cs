namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Defines the format of the source images.
    /// </summary>
    public enum AstroStackSourceFormat
    {
        // Unknown (this value should never be used for an output - it is returned from methods for indicating inference failed).
        Unknown,

        // Monochrome source.
        Monochrome,

        // Bayer source.
        Bayer,

        // Fully coloured source.
        RGB
    }
}
