namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Defines the CFA format of the source images.
    /// </summary>
    public enum AstroStackCFAFormat
    {
        // Attempt to automatically infer the CFA format.
        Inferred,

        // CFA format is RGGB.
        RGGB,

        // CFA format is GRBG.
        GRBG,

        // CFA format is GBRG.
        GBRG,

        // CFA format is BGGR.
        BGGR,

        // Images contain no colour information.
        Monochrome,
    }
}
