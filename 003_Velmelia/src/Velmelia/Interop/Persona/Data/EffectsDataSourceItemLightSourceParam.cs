namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The light that falls on a phong bevel. The setting itself lives in the engine's effect; the effect item reads it back through
/// UpdateWithEffect and builds the command that applies it.
/// </summary>
public class EffectsDataSourceItemLightSourceParam : EffectsDataSourceItemParam
{
    public EffectsDataSourceItemLightSourceParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemLightSourceParam(EffectsDataSourceItemLightSourceParam source) : base(source)
    {
    }

    /// <summary>
    /// Nothing is held here to copy.
    /// </summary>
    public override void SetFrom(EffectsDataSourceItemParam rhs)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemLightSourceParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
