/*
 * Thirteen members numbered zero to twelve by declaration order; inserting one renumbers all later
 * members.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum BrushDynamicType
    {
        Size,
        Accumulation,
        Flow,
        Rotation,
        ScatterX,
        ScatterY,
        Hardness,
        Shape,
        Hue,
        Saturation,
        Luminance,
        Tip,
        Distance,
    }
}
