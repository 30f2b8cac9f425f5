/*
 * Tone curve kinds fixed explicitly at 0 through 4.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum ToneCurveType
    {
        Standard   = 0,
        Compressed = 1,
        Natural    = 2,
        HighContrast = 3,
        Log          = 4,
    };    
}
