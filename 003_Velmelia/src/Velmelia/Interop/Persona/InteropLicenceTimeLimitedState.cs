/*
 * Time-limited licence state: None zero, Running one, Expired two.
 */
namespace Velmelia.Interop.Persona
{
    public enum InteropLicenceTimeLimitedState
    {
        
        None,
        
        Running,
        
        Expired,
    }
}
