/*
 * Holds a gradient fill for an effect: its fill source, angle, gradient kind, scale and offset,
 * with scale and offset starting at zero. Each setter changes state only when the new value
 * differs, then marks the setting modified and raises a change for that property. A separate flag,
 * IsFillModified, records that the fill or its kind was written, and it stays set until a caller
 * clears it. SetFrom copies every value and raises a change for each one. Writing into a native
 * effect goes through the parent.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data;

public class EffectsDataSourceItemGradientFillParam : EffectsDataSourceItemParam
{
    private IFillDataSource?                   m_fill = null;
    private double                             m_dAngle = 0.0;
    private Renderer.FillGradient.FillGradientType m_gradientType;
    /// <summary>
    /// Set by any write to Value, even of the same reference, and by a real change of GradientType;
    /// angle, scale and offset never touch it. Only the IsFillModified setter clears it.
    /// </summary>
    private bool                               m_fillModified = false;
    private double                             m_dScaleX = 0.0;
    private double                             m_dScaleY = 0.0;
    private double                             m_dOffsetX = 0.0;
    private double                             m_dOffsetY = 0.0;

    public EffectsDataSourceItemGradientFillParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    /// <summary>
    /// The copy takes every value and the fill-modified flag.
    /// </summary>
    public EffectsDataSourceItemGradientFillParam(EffectsDataSourceItemGradientFillParam source) : base(source)
    {
        m_fill  = source.m_fill;
        m_dAngle = source.m_dAngle;
        m_gradientType = source.m_gradientType;
        m_fillModified = source.m_fillModified;
        m_dScaleX = source.m_dScaleX;
        m_dScaleY = source.m_dScaleY;
        m_dOffsetX = source.m_dOffsetX;
        m_dOffsetY = source.m_dOffsetY;
    }

    public IFillDataSource? Value
    {
        get => m_fill;
        set
        {
            // This is set before the comparison, so it records that a fill was assigned even when
            // the object is the same and nothing else changes.
            m_fillModified = true;
            if (m_fill != value)
            {
                m_fill   = value;
                m_modified = true;
                OnPropertyChanged(nameof(Value));
            }
        }
    }

    public double Angle
    {
        get => m_dAngle;
        set
        {
            if (m_dAngle != value)
            {
                m_dAngle   = value;
                m_modified = true;
                OnPropertyChanged(nameof(Angle));
            }
        }
    }

    public double ScaleX
    {
        get => m_dScaleX;
        set
        {
            if (m_dScaleX != value)
            {
                m_dScaleX   = value;
                m_modified = true;
                OnPropertyChanged(nameof(ScaleX));
            }
        }
    }

    public double ScaleY
    {
        get => m_dScaleY;
        set
        {
            if (m_dScaleY != value)
            {
                m_dScaleY   = value;
                m_modified = true;
                OnPropertyChanged(nameof(ScaleY));
            }
        }
    }

    public double OffsetX
    {
        get => m_dOffsetX;
        set
        {
            if (m_dOffsetX != value)
            {
                m_dOffsetX = value;
                m_modified  = true;
                OnPropertyChanged(nameof(OffsetX));
            }
        }
    }

    public double OffsetY
    {
        get => m_dOffsetY;
        set
        {
            if (m_dOffsetY != value)
            {
                m_dOffsetY = value;
                m_modified  = true;
                OnPropertyChanged(nameof(OffsetY));
            }
        }
    }

    /// <summary>
    /// Exposed as an int but stored as the renderer's gradient enum. The comparison is made on the
    /// int, so writing the current kind does nothing, and the cast accepts any number, including
    /// one that names no defined kind.
    /// </summary>
    public int GradientType
    {
        get => (int)m_gradientType;
        set
        {
            if ((int)m_gradientType != value)
            {
                m_gradientType   = (Renderer.FillGradient.FillGradientType)value;
                m_modified = true;
                m_fillModified = true;
                OnPropertyChanged(nameof(GradientType));
            }
        }
    }

    public bool IsFillModified
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => m_fillModified;
        [param: MarshalAs(UnmanagedType.U1)]
        set => m_fillModified = value;
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemGradientFillParam(this);
    }

    /// <summary>
    /// Copies all values but neither the modified flag nor the fill-modified flag, and raises one
    /// notice per property even where the values were already equal.
    /// </summary>
    public override void SetFrom(EffectsDataSourceItemParam rhs)
    {
        EffectsDataSourceItemGradientFillParam fillParam = (EffectsDataSourceItemGradientFillParam)rhs;

        m_fill   = fillParam.m_fill;
        m_dAngle = fillParam.m_dAngle;
        m_gradientType = fillParam.m_gradientType;
        m_dScaleX = fillParam.m_dScaleX;
        m_dScaleY = fillParam.m_dScaleY;
        m_dOffsetX = fillParam.m_dOffsetX;
        m_dOffsetY = fillParam.m_dOffsetY;

        OnPropertyChanged(nameof(Value));
        OnPropertyChanged(nameof(Angle));
        OnPropertyChanged(nameof(GradientType));
        OnPropertyChanged(nameof(ScaleX));
        OnPropertyChanged(nameof(ScaleY));
        OnPropertyChanged(nameof(OffsetX));
        OnPropertyChanged(nameof(OffsetY));
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
