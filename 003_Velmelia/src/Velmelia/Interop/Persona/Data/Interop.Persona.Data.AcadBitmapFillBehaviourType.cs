namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This indicates how the export should treat fills that use a bitmap/raster image.
    /// </summary>
    public enum AcadBitmapFillBehaviourType { ReplaceWithSolid, Ignore };
}
