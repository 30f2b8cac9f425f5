/*
 * Holds no value of its own. SetFrom and UpdateWithEffect do nothing, so copying from another
 * setting or updating a native effect leaves it as it was.
 */
namespace Velmelia.Interop.Persona.Data;

public class EffectsDataSourceItemOffsetToolParam : EffectsDataSourceItemParam
{
    public EffectsDataSourceItemOffsetToolParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemOffsetToolParam(EffectsDataSourceItemOffsetToolParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemOffsetToolParam(this);
    }

    public override void SetFrom(EffectsDataSourceItemParam rhs)
    {
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
    }
}
