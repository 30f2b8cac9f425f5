/*
 * Licence update outcomes: Success at zero, then three error codes.
 */
namespace Velmelia.Interop.Persona
{
    public enum InteropUpdateLicenceResult
    {
        
        Success,
        
        ErrorInvalidKey,
        
        ErrorUsedKey,
        
        ErrorUnknown,
    }
}
