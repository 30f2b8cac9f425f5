namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This defines how sources should be aligned relative to the reference image, or each other.
    /// </summary>
    public enum AstroStackAlignmentMethod
    {
        // Each image is aligned against the reference image.
        ReferenceFrame,

        // Images are bundled together into groups of 3 with any remaining images being aligned against the reference image.
        Bundle,

        // Images are aligned to the preceding image.
        Features,

        // Like Features, but uses feature detection designed for bright blobby objects like the sun.
        SolarDisc,
    }
}
