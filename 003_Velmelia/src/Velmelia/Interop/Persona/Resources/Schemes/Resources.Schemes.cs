/*
 * Names the kinds of value a colour scheme resource key can refer to.
 */
namespace Velmelia.Interop.Persona.Resources.Schemes
{
    public enum SchemeResourceKeyType
    {
        ForegroundColour,
        BackgroundColour,
        ForegroundBrush,
        BackgroundBrush,
        Scalar,
        Thickness
    }
}
