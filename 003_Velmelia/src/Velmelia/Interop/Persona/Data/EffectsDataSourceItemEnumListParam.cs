namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// A list setting whose entries stand for the values of an enumeration, in order, so the chosen
/// index is the enumeration value.
/// </summary>
public abstract class EffectsDataSourceItemEnumListParam : EffectsDataSourceItemListParam
{
    protected EffectsDataSourceItemEnumListParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    protected EffectsDataSourceItemEnumListParam(EffectsDataSourceItemEnumListParam source) : base(source)
    {
    }
}
