/*
 * Holds a true or false setting that starts false and is also exposed as a two-entry index, where
 * 0 means true and 1 means false.
 */
namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemIsCentreParam : EffectsDataSourceItemBoolParam
{
    public EffectsDataSourceItemIsCentreParam(IEffectsDataSourceItem parent) : base(parent, false)
    {
    }

    public EffectsDataSourceItemIsCentreParam(EffectsDataSourceItemIsCentreParam source) : base(source)
    {
    }

    /// <summary>
    /// Hides the base Index with this mapping. Any number other than 0 means false, so 1 and 2 both
    /// set false. A real change marks the setting modified and raises notices for both Value and
    /// Index.
    /// </summary>
    public new int Index
    {
        get => m_currentValue ? 0 : 1;
        set
        {
            bool o = value == 0 ? true : false;
            if (m_currentValue != o)
            {
                m_currentValue = o;
                m_modified     = true;
                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(Index));
            }
        }
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemIsCentreParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
