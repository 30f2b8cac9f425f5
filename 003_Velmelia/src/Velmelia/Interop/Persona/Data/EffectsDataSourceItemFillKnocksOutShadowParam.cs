/*
 * Holds a true or false setting that starts false. Clone keeps this type, and writing into a
 * native effect goes through the parent's overload for this type.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemFillKnocksOutShadowParam : EffectsDataSourceItemBoolParam
{
    public EffectsDataSourceItemFillKnocksOutShadowParam(IEffectsDataSourceItem parent) : base(parent, false)
    {
    }

    public EffectsDataSourceItemFillKnocksOutShadowParam(EffectsDataSourceItemFillKnocksOutShadowParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemFillKnocksOutShadowParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
