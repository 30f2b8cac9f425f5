namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The type of a given source image.
    /// </summary>
    public enum AstroStackImageType
    {
        // Bias (or, ISO100.) Used to remove offset to each pixel.
        Bias,

        // Dark Flat (or, dark frames of flats.) Not yet used.
        DarkFlat,

        // Flat. Used to remove fixed pattern noise across an image.
        Flat,

        // Dark. Used to remove the sensor noise that accumulates over time.
        Dark,

        // Light. The image we wish to stack.
        Light,

        // Raw light: the light frames as they are added, before any calibration. Another name of Light.
        RawLight = Light,
    }
}
