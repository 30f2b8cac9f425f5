/*
 * Names a page edge for placement; None, as zero, is the default value.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum PageLocation
    {
        None = 0,
        Top,
        Bottom,
        Left,
        Right
    }
}
