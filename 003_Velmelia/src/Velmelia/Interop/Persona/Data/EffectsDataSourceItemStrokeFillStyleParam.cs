namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// How the stroke of an outline effect is filled. The setting itself lives in the engine's effect; the effect item reads it back through
/// UpdateWithEffect and builds the command that applies it.
/// </summary>
public class EffectsDataSourceItemStrokeFillStyleParam : EffectsDataSourceItemParam
{
    public EffectsDataSourceItemStrokeFillStyleParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemStrokeFillStyleParam(EffectsDataSourceItemStrokeFillStyleParam source) : base(source)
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
        return new EffectsDataSourceItemStrokeFillStyleParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
