namespace Velmelia.Interop.Persona.ColourToys.Internal
{
    /// <summary>
    /// What a fill popup of the context bar edits the colour of.
    /// </summary>
    public enum ColourContext
    {
        Text,
        Line,
        Mesh,
        Transparency,
    }
}
