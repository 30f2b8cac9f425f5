namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// How a document view renders its document.
    /// </summary>
    public enum RenderPreviewMode
    {
        None,
        Vector,
        Pixel,
        Pixel2x,
        Filled,
        Outline,
        CAD,
    }
}
