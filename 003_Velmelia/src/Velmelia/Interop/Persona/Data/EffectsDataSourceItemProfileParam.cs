using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The profile curve of a bevel. The bevel and emboss effect offers predefined curves to pick
/// from; the phong bevel does not.
/// </summary>
public class EffectsDataSourceItemProfileParam : EffectsDataSourceItemParam
{
    public EffectsDataSourceItemProfileParam(IEffectsDataSourceItem parent, [MarshalAs(UnmanagedType.U1)] bool hasPredefinedCurves) : base(parent)
    {
    }

    public EffectsDataSourceItemProfileParam(EffectsDataSourceItemProfileParam source) : base(source)
    {
    }

    /// <summary>
    /// The curve itself lives in the engine's effect; there is nothing to copy here.
    /// </summary>
    public override void SetFrom(EffectsDataSourceItemParam rhs)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemProfileParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
