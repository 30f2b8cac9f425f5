namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The state of the licence flow, as the licence provider gives it; the product key dialog
    /// opens on it.
    /// </summary>
    public enum InteropAcquireLicenceState
    {
    }
}
