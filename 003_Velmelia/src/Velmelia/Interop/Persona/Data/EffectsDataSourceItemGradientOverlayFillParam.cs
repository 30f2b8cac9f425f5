/*
 * Holds a gradient fill with the same values and behaviour as its base; it adds only its own type
 * and constructors.
 */
namespace Velmelia.Interop.Persona.Data;

public class EffectsDataSourceItemGradientOverlayFillParam : EffectsDataSourceItemGradientFillParam
{
    public EffectsDataSourceItemGradientOverlayFillParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemGradientOverlayFillParam(EffectsDataSourceItemGradientOverlayFillParam source) : base(source)
    {
    }
}
