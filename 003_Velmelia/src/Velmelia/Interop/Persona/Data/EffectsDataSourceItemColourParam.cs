/*
 * Holds a colour setting: Value marks it modified on a real change, SetFrom copies another's
 * colour without marking it, and reading back goes through the item.
 */
using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The colour of the effect.
/// </summary>
public class EffectsDataSourceItemColourParam : EffectsDataSourceItemParam
{
    protected Colour m_currentValue;

    public EffectsDataSourceItemColourParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemColourParam(EffectsDataSourceItemColourParam source) : base(source)
    {
        m_currentValue = source.m_currentValue;
    }

    public Colour Value
    {
        get => m_currentValue;
        set
        {
            if (!object.Equals(m_currentValue, value))
            {
                m_currentValue = value;
                m_modified = true;
                OnPropertyChanged(nameof(Value));
            }
        }
    }

    protected override void TakeEdit(object edited)
    {
        // An edited copy that is not a Colour, null included, is ignored; EndEditCommand still
        // ends the edit afterwards.
        if (edited is Colour colour)
            Value = colour;
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemColourParam(this);
    }

    public override void SetFrom(EffectsDataSourceItemParam rhs)
    {
        // The cast throws for a setting of another kind; m_modified is left as it was.
        m_currentValue = ((EffectsDataSourceItemColourParam)rhs).m_currentValue;
        OnPropertyChanged(nameof(Value));
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
