namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// How a placed image is kept: embedded in the document, or linked to its file.
    /// </summary>
    public enum ImagePlacement
    {
        Embedded,
        Linked,
    }
}
