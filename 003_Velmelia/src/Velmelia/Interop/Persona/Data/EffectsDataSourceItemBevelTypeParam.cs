/*
 * Holds a setting chosen from an enum list. Populate fills its entries whenever one is built,
 * whether from a parent or as a copy. Writing it into a native effect goes through the parent's
 * UpdateWithEffect overload for this type.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemBevelTypeParam : EffectsDataSourceItemEnumListParam
{
    public EffectsDataSourceItemBevelTypeParam(IEffectsDataSourceItem parent) : base(parent)
    {
        Populate();
    }

    public EffectsDataSourceItemBevelTypeParam(EffectsDataSourceItemBevelTypeParam source) : base(source)
    {
        Populate();
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemBevelTypeParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
