/*
 * Two licence states: Active is zero and Expired is one.
 */
namespace Velmelia.Interop.Persona
{
    public enum InteropLicenceStatus
    {
        
        Active,
        
        Expired,
    }
}
