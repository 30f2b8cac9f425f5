/*
 * Licence kinds, numbered from None at zero to PublicBeta at four.
 */
namespace Velmelia.Interop.Persona
{
    public enum InteropLicenceKind
    {
        
        None,
        
        Retail,
        
        Trial,
        
        TimeLimited,
        
        PublicBeta,
    }
}
