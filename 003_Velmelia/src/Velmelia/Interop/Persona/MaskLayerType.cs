/*
 * Mask layer kinds, numbered implicitly from Default at zero to IntensityRange at five.
 */
namespace Velmelia.Interop.Persona
{
    
    
    public enum MaskLayerType
    {
        
        Default,
        
        Empty,
        
        Compound,
        
        Bandpass,
        
        HueRange,
        
        IntensityRange,
    }
}
