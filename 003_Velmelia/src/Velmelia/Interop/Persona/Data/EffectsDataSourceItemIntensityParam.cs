/*
 * Holds a single-number setting that starts at 0. Clone keeps this type, and writing into a native
 * effect goes through the parent's overload for this type.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemIntensityParam : EffectsDataSourceItemDoubleParam
{
    public EffectsDataSourceItemIntensityParam(IEffectsDataSourceItem parent) : base(parent, 0)
    {
    }

    public EffectsDataSourceItemIntensityParam(EffectsDataSourceItemIntensityParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemIntensityParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
