namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The blend mode that a set-blend-mode command gives: normal blending, pigment mixing, or one
    /// of the blend modes that the layer shortcuts choose.
    /// </summary>
    public enum RendererBlendMode
    {
        Normal,
        Pigment,
        Darken,
        Multiply,
        ColourBurn,
        LinearBurn,
        Lighten,
        Screen,
        ColourDodge,
        Add,
        Overlay,
        SoftLight,
        HardLight,
        VividLight,
        LinearLight,
        PinLight,
        HardMix,
        Difference,
        Exclusion,
        Hue,
        Saturation,
        Colour,
        Luminosity
    }
}
