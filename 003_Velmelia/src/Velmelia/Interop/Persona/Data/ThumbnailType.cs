/*
 * Thumbnail kinds with explicit values; 1 and 4 are left unnamed.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum ThumbnailType
    {
        None = -2,
        Group = -1,
        ObjectPreview = 0,
        AdjustmentGroup = 2,
        MaskGroup = 3,
        EmptyGroup = 5,
        DeformGroup = 6,
    }
}
