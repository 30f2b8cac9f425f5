namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This indicates how the export should treat strokes that use a bitmap/raster image.
    /// </summary>
    public enum AcadBitmapStrokeBehaviourType { ReplaceWithSolid, Ignore };
}
