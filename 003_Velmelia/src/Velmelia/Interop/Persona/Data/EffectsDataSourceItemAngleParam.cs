/*
 * Holds a pair of doubles taken whole from the offset-angle parameter, adding only a Clone that
 * returns this same type.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemAngleParam : EffectsDataSourceItemOffsetAngleParam
{
    public EffectsDataSourceItemAngleParam(EffectsDataSourceItemAngleParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemAngleParam(this);
    }
}
