/*
 * Content kinds: Images pinned at 0, then Shapes 1 and Text 2.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum ToneBlendContentType
    {
        Images = 0,
        Shapes,
        Text
    }
}
