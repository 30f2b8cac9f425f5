/*
 * Holds a true or false setting that starts false. Clone returns this type, and updating a native
 * effect goes through the parent's overload for this type.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemPreserveAlphaParam : EffectsDataSourceItemBoolParam
{
    public EffectsDataSourceItemPreserveAlphaParam(IEffectsDataSourceItem parent) : base(parent, false)
    {
    }

    public EffectsDataSourceItemPreserveAlphaParam(EffectsDataSourceItemPreserveAlphaParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemPreserveAlphaParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
