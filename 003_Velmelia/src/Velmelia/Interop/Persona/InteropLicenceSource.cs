namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Where the current licence comes from. None = 0, so a licence info that was never filled
    /// names no source.
    /// </summary>
    public enum InteropLicenceSource
    {

        None,

        AppStore,
    }
}
