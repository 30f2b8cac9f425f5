namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Raster is zero and is what a defaulted value selects. Bitmap is another name of Raster;
    /// LineStyle is the kind of the line style page's brushes.
    /// </summary>
    public enum BrushType
    {
        Raster, 
        Vector,
        LineStyle,
        Bitmap = Raster,
    }
}
