/*
 * ApplyToneCurve is 0 and the default, and DontApplyToneCurve is 1, the same as
 * DevelopApplyToneCurveType.
 */
namespace Velmelia.Interop.Persona.Settings
{
    public enum DevelopApplyToneCurveToLinearType
    {
        ApplyToneCurve,
        DontApplyToneCurve
    };
}
