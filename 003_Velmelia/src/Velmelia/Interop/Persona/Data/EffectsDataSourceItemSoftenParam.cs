/*
 * Holds a single-number setting that begins at 0. Clone keeps this type, and updating a native
 * effect is done by the parent's overload for this type.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemSoftenParam : EffectsDataSourceItemDoubleParam
{
    public EffectsDataSourceItemSoftenParam(IEffectsDataSourceItem parent) : base(parent, 0)
    {
    }

    public EffectsDataSourceItemSoftenParam(EffectsDataSourceItemSoftenParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemSoftenParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
