/*
 * Holds a single-number setting whose value starts at 0. Clone keeps this type, and writing into a
 * native effect goes through the parent's matching overload.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemRadiusParam : EffectsDataSourceItemDoubleParam
{
    public EffectsDataSourceItemRadiusParam(IEffectsDataSourceItem parent) : base(parent, 0)
    {
    }

    public EffectsDataSourceItemRadiusParam(EffectsDataSourceItemRadiusParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemRadiusParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
