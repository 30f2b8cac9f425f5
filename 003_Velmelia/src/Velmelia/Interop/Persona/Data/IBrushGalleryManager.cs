namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The gallery of one kind of brush, as the brush editor is handed it.
    /// </summary>
    public interface IBrushGalleryManager
    {
    }
}
