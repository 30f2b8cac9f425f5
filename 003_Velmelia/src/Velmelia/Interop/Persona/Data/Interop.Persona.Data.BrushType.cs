namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Raster is zero and is what a defaulted value selects.
    /// </summary>
    public enum BrushType
    {
        Raster, 
        Vector,
    }
}
