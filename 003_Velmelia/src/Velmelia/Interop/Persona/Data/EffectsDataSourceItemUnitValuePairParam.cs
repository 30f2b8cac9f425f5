/*
 * Base for settings made of two unit values, working like the double pair. Each setter marks the
 * setting modified and notifies only on a real change, but it sets its own changed flag on every
 * write. SetFrom copies both values and notifies without touching any flag.
 */
namespace Velmelia.Interop.Persona.Data;

public abstract class EffectsDataSourceItemUnitValuePairParam : EffectsDataSourceItemParam
{
    protected Units.UnitValue m_currentValue1;
    protected Units.UnitValue m_currentValue2;
    protected bool            m_value1Changed = false;
    protected bool            m_value2Changed = false;

    /// <summary>
    /// The copy takes both values; the changed flags start false.
    /// </summary>
    public EffectsDataSourceItemUnitValuePairParam(EffectsDataSourceItemUnitValuePairParam source) : base(source)
    {
        m_currentValue1 = source.m_currentValue1;
        m_currentValue2 = source.m_currentValue2;
    }

    public Units.UnitValue Value1
    {
        get => m_currentValue1;
        set
        {
            // This uses the unit value type's != operator, so that type decides what counts as
            // equal.
            if (m_currentValue1 != value)
            {
                m_currentValue1 = value;
                m_modified      = true;
                OnPropertyChanged(nameof(Value1));
            }

            // Set even when the value was equal, so a write of the same value is still recorded as
            // a touch.
            m_value1Changed = true;
        }
    }

    public Units.UnitValue Value2
    {
        get => m_currentValue2;
        set
        {
            if (m_currentValue2 != value)
            {
                m_currentValue2 = value;
                m_modified      = true;
                OnPropertyChanged(nameof(Value2));
            }

            m_value2Changed = true;
        }
    }

    public override void SetFrom(EffectsDataSourceItemParam rhs)
    {
        m_currentValue1 = ((EffectsDataSourceItemUnitValuePairParam)rhs).m_currentValue1;
        m_currentValue2 = ((EffectsDataSourceItemUnitValuePairParam)rhs).m_currentValue2;

        OnPropertyChanged(nameof(Value1));
        OnPropertyChanged(nameof(Value2));
    }
}
