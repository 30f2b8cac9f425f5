namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Defines how white balance is applied to an image with CFA colouring.
    /// </summary>
    public enum AstroStackWhiteBalance
    {
        // Applies daylight white balance. Colour balance matches that of an average daylight exposure.
        Daylight,

        // Applies white balance as specified by the metadata in the source images.
        Camera,

        // Applies white balance as determined by averaging the combined colour from the master flat files.
        MasterFlat,
    }
}
