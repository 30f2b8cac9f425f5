/*
 * ApplyToneCurve is 0 and so the default; DontApplyToneCurve is 1.
 */
namespace Velmelia.Interop.Persona.Settings
{
    public enum DevelopApplyToneCurveType
    {
        ApplyToneCurve,
        DontApplyToneCurve
    };
}
