/*
 * Two sharpening modes with implicit values: Standard is 0, FineDetail 1.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum MultiBandSharpenMethod
    {
        Standard,
        FineDetail,
    }
}
