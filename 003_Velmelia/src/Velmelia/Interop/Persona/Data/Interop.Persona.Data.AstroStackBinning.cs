namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Sets the amount of binning (averaging each 2x2 pixels into 1) applied to the input images before stacking.
    /// </summary>
    public enum AstroStackBinning
    {
        // No binning. All pixels are used.
        Bin1x1,

        // Apply 2x2 binning.
        Bin2x2,
    }
}
