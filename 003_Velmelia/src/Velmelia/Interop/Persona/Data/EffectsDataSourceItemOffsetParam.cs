/*
 * Holds a pair of doubles like its base, starting at 0 and 0 and built only from a parent.
 */
namespace Velmelia.Interop.Persona.Data;

public class EffectsDataSourceItemOffsetParam : EffectsDataSourceItemOffsetAngleParam
{
    public EffectsDataSourceItemOffsetParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemOffsetAngleParam(this);
    }
}
