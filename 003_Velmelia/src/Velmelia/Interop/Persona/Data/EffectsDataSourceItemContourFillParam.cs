/*
 * Holds a reference to a fill data source for a contour. Assigning a different reference marks the
 * setting modified and raises a change. SetFrom copies the reference and raises a change without
 * touching the modified flag. Writing into a native effect goes through the parent's overload for
 * this type.
 */
namespace Velmelia.Interop.Persona.Data;

public class EffectsDataSourceItemContourFillParam : EffectsDataSourceItemParam
{
    private IFillDataSource? m_fill = null;

    public EffectsDataSourceItemContourFillParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemContourFillParam(EffectsDataSourceItemContourFillParam source) : base(source)
    {
        m_fill = source.m_fill;
    }

    public IFillDataSource? Value
    {
        get => m_fill;
        set
        {
            // This compares references, so reassigning the same object changes nothing and raises
            // nothing.
            if (m_fill != value)
            {
                m_fill    = value;
                m_modified = true;
                OnPropertyChanged(nameof(Value));
            }
        }
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemContourFillParam(this);
    }

    public override void SetFrom(EffectsDataSourceItemParam rhs)
    {
        m_fill = ((EffectsDataSourceItemContourFillParam)rhs).m_fill;
        OnPropertyChanged(nameof(Value));
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
