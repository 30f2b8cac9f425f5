namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemAngleParam : EffectsDataSourceItemOffsetAngleParam
{
    public override object Clone()
    {
        return new EffectsDataSourceItemAngleParam(this);
    }
}
