namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The shading settings of a phong bevel. The setting itself lives in the engine's effect; the effect item reads it back through
/// UpdateWithEffect and builds the command that applies it.
/// </summary>
public class EffectsDataSourceItemPhongBevelParam : EffectsDataSourceItemParam
{
    public EffectsDataSourceItemPhongBevelParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemPhongBevelParam(EffectsDataSourceItemPhongBevelParam source) : base(source)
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
        return new EffectsDataSourceItemPhongBevelParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
