/*
 * Holds a pair of doubles starting at 0 and 0, and is the base of the angle and offset settings.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemOffsetAngleParam : EffectsDataSourceItemDoublePairParam
{
    public EffectsDataSourceItemOffsetAngleParam(IEffectsDataSourceItem parent) : base(parent, 0, 0)
    {
    }

    public EffectsDataSourceItemOffsetAngleParam(EffectsDataSourceItemOffsetAngleParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemOffsetAngleParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        // Both notices follow every update to the effect, whether or not the values changed.
        m_parent.UpdateWithEffect(effect, this);

        OnPropertyChanged(nameof(Value1));
        OnPropertyChanged(nameof(Value2));
    }
}
