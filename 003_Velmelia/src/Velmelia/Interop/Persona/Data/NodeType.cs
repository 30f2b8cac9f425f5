/*
 * Node kinds numbered implicitly, None 0 to GeneratedImage 12; inserting one shifts later values.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum NodeType
    {
        None,
        Filter,
        Enclosure,
        Mask,
        Deform,
        LiveMask,
        Adjustment,
        Content,
        ArtText,
        FrameText,
        TableText,
        BlendGroup,
        GeneratedImage,
    }
}
