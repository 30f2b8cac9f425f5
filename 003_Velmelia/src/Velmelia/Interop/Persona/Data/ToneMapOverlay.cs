namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One overlay of the tone mapping panel, held in a ToneMapOverlayCollection.
    /// </summary>
    public class ToneMapOverlay
    {
    }
}
