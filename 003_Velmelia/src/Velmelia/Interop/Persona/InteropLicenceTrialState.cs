/*
 * Four licence trial states; Unavailable is zero and therefore the default value.
 */
namespace Velmelia.Interop.Persona
{
    public enum InteropLicenceTrialState
    {
        Unavailable,
        Available,
        Running,
        Expired
    }
}
