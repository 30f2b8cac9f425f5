namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This enum is used to define how the output image size is determined.
    /// </summary>
    public enum AstroStackDestMode
    {
        // The reference image will be used as the target image bounds.
        ReferenceImage,

        // The union of all images aligned to the reference frame will be used as the target image bounds.
        Bounds,

        // The intersection of all images aligned to the reference frame will be used as the target image bounds.
        Intersection,

        // The opaque area that is present in all images aligned to the reference frame will be used as the target image bounds.
        Opaque,

        // A user specified bounding box will be used as the target image bounds.
        Custom,
    };
}
