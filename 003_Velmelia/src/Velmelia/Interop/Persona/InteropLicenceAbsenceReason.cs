namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Why no licence is held, as the engine's licence provider reports it.
    /// </summary>
    public enum InteropLicenceAbsenceReason
    {
    }
}
