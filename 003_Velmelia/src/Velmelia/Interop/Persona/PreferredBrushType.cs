namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The numbers are explicit, with None = 0 as the default value.
    /// </summary>
    public enum PreferredBrushType
    {
        
        PreferredBrushTypeNone = 0,
        
        PreferredBrushTypeVector = 1,
        
        PreferredBrushTypeRaster = 2,
    }
}
