namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The radius and the depth of a bevel, as one pair: Value1 is the radius, Value2 the depth.
/// </summary>
public class EffectsDataSourceItemRadiusDepthParam : EffectsDataSourceItemDoublePairParam
{
    public EffectsDataSourceItemRadiusDepthParam(IEffectsDataSourceItem parent) : base(parent, 0, 0)
    {
    }

    public EffectsDataSourceItemRadiusDepthParam(EffectsDataSourceItemRadiusDepthParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemRadiusDepthParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
