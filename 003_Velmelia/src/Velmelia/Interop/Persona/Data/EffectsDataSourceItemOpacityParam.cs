/*
 * Holds a single-number setting that starts at 1. Clone keeps this type, and writing into a native
 * effect goes through the parent's overload for this type.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemOpacityParam : EffectsDataSourceItemDoubleParam
{
    public EffectsDataSourceItemOpacityParam(IEffectsDataSourceItem parent) : base(parent, 1)
    {
    }

    public EffectsDataSourceItemOpacityParam(EffectsDataSourceItemOpacityParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemOpacityParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
