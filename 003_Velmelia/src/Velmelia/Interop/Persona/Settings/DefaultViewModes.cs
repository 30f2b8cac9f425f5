/*
 * Automatic is 0 and so the default; Pixel is 1 and Vector is 2.
 */
namespace Velmelia.Interop.Persona.Settings
{
    public enum DefaultViewModes
    {
        Automatic,
        Pixel,
        Vector
    };
}
