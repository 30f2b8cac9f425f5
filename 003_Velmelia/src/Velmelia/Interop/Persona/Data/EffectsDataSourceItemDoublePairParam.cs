/*
 * Base for settings made of two doubles, each with its own changed flag. A setter marks the
 * setting modified and notifies only when the value differs, but it sets its changed flag on every
 * write, even when the value is the same. A caller can therefore tell which value was written; the
 * flags clear only through Value1Changed or Value2Changed. Update replaces both values silently,
 * with no flag or notice, while SetFrom copies both and notifies.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data;

public abstract class EffectsDataSourceItemDoublePairParam : EffectsDataSourceItemParam
{
    protected double m_currentValue1;
    protected double m_currentValue2;
    protected bool   m_value1Changed = false;
    protected bool   m_value2Changed = false;

    /// <summary>
    /// The copy takes both values but not the changed flags, which start false.
    /// </summary>
    public EffectsDataSourceItemDoublePairParam(EffectsDataSourceItemDoublePairParam source) : base(source)
    {
        m_currentValue1 = source.m_currentValue1;
        m_currentValue2 = source.m_currentValue2;
    }

    /// <summary>
    /// A setting of <paramref name="parent"/> that starts at the two values given.
    /// </summary>
    public EffectsDataSourceItemDoublePairParam(IEffectsDataSourceItem parent, double value1, double value2) : base(parent)
    {
        m_currentValue1 = value1;
        m_currentValue2 = value2;
    }

    public double Value1
    {
        get => m_currentValue1;
        set
        {
            // The comparison is exact, so writing NaN over NaN still counts as a change and raises
            // a notice.
            if (m_currentValue1 != value)
            {
                m_currentValue1 = value;
                m_modified      = true;
                OnPropertyChanged(nameof(Value1));
            }

            m_value1Changed = true;
        }
    }

    public double Value2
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

    public bool Value1Changed
    {
        // Marshalled as a one-byte boolean for native callers.
        [return: MarshalAs(UnmanagedType.U1)]
        get => m_value1Changed;
        [param: MarshalAs(UnmanagedType.U1)]
        set => m_value1Changed = value;
    }

    public bool Value2Changed
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => m_value2Changed;
        [param: MarshalAs(UnmanagedType.U1)]
        set => m_value2Changed = value;
    }

    /// <summary>
    /// Copies values only: neither the modified flag nor the changed flags move, and both notices
    /// are raised even when nothing differs.
    /// </summary>
    public override void SetFrom(EffectsDataSourceItemParam rhs)
    {
        m_currentValue1 = ((EffectsDataSourceItemDoublePairParam)rhs).m_currentValue1;
        m_currentValue2 = ((EffectsDataSourceItemDoublePairParam)rhs).m_currentValue2;

        OnPropertyChanged(nameof(Value1));
        OnPropertyChanged(nameof(Value2));
    }

    public void Update(double value1, double value2)
    {
        m_currentValue1 = value1;
        m_currentValue2 = value2;
    }
}
