namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemStrokeAlignmentParam : EffectsDataSourceItemListParam
{
    public EffectsDataSourceItemStrokeAlignmentParam(IEffectsDataSourceItem parent) : base(parent)
    {
        Populate();
    }

    public EffectsDataSourceItemStrokeAlignmentParam(EffectsDataSourceItemStrokeAlignmentParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemStrokeAlignmentParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
