namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Defines the demosaicing algorithm to use when converting the source images into colour.
    /// </summary>
    public enum AstroStackDemosaicMethod
    {
        // Automatic selection of demosaicing method (dependent on processing preset.)
        Default,

        // Bilinear interpolation.
        Bilinear,

        // No interpolation, simply map pixels to their equivalent output pixel without any averaging.
        None,

        // Combine each 2x2 group of pixels into 1 super-pixel in the output image.
        Superpixels,
    }
}
