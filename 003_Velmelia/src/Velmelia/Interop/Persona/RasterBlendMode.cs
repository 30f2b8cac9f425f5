/*
 * Raster blend modes with explicit values from Normal at zero to ContrastInvert at thirty, plus
 * Separator at minus one and Unset at thirty-one.
 */
namespace Velmelia.Interop.Persona
{
    public enum RasterBlendMode
    {
        
        /// <summary>
        /// Minus one lies outside the blend range, so no other member shares this value.
        /// </summary>
        Separator = -1,
        
        Normal = 0,
        
        Darken = 1,
        
        Darker = 2,
        
        Multiply = 3,
        
        ColourBurn = 4,
        
        LinearBurn = 5,
        
        Lighten = 6,
        
        Lighter = 7,
        
        Screen = 8,
        
        ColourDodge = 9,
        
        Add = 10,
        
        Overlay = 11,
        
        SoftLight = 12,
        
        HardLight = 13,
        
        VividLight = 14,
        
        PinLight = 15,
        
        LinearLight = 16,
        
        HardMix = 17,
        
        Difference = 18,
        
        Exclusion = 19,
        
        Subtract = 20,
        
        Divide = 21,
        
        Hue = 22,
        
        Saturation = 23,
        
        Luminosity = 24,
        
        Colour = 25,
        
        Average = 26,
        
        Negation = 27,
        
        Reflect = 28,
        
        Glow = 29,
        
        ContrastInvert = 30,
        
        /// <summary>
        /// Unset sits just past the last blend mode rather than at zero, which already belongs to
        /// Normal.
        /// </summary>
        Unset = 31,
    }
}
