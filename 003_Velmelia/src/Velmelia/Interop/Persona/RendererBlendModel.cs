/*
 * Renderer blend models with explicit values, Fallback at zero through CMYK at eight, and
 * Separator at minus one.
 */
namespace Velmelia.Interop.Persona
{
    public enum RendererBlendModel
    {
        
        Separator = -1,
        
        Fallback = 0,
        
        Pigment = 1,
        
        RGB = 2,
        
        Lab = 3,
        
        HSL_Short = 4,
        
        HSL_Long = 5,
        
        HSL_Forward = 6,
        
        HSL_Backward = 7,
        
        CMYK = 8,
    }
}
