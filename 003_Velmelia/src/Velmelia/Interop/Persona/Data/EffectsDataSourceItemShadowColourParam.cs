/*
 * The shadow colour of an effect item, a colour setting with no state of its own beyond the base.
 */
namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The shadow colour of the lit effect.
/// </summary>
public class EffectsDataSourceItemShadowColourParam : EffectsDataSourceItemColourParam
{
    public EffectsDataSourceItemShadowColourParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemShadowColourParam(EffectsDataSourceItemShadowColourParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemShadowColourParam(this);
    }

    /// <summary>
    /// Passes itself typed as this class rather than as the base colour setting.
    /// </summary>
    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
