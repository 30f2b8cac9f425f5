/*
 * Names numbering styles; no member has value 5, so casting 5 gives an unnamed value.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum NumberFormat
    {
        Decimal = 0,
        RomanUpper = 1,
        RomanLower = 2,
        LatinUpper = 3,
        LatinLower = 4,
        Decimal0 = 6,
        Decimal00 = 7,
        Decimal000 = 8
    }
}
