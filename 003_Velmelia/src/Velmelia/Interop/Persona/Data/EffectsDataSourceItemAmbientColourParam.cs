/*
 * The ambient colour setting of an effect item, a colour setting that keeps its own class through
 * cloning and reading back.
 */
namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The ambient colour of the lit effect.
/// </summary>
public class EffectsDataSourceItemAmbientColourParam : EffectsDataSourceItemColourParam
{
    public EffectsDataSourceItemAmbientColourParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemAmbientColourParam(EffectsDataSourceItemAmbientColourParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemAmbientColourParam(this);
    }

    /// <summary>
    /// Passes itself typed as this class rather than as the base colour setting.
    /// </summary>
    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
