/*
 * The specular colour of an effect item, a colour setting that differs from the others only in its
 * class.
 */
namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The specular colour of the lit effect.
/// </summary>
public class EffectsDataSourceItemSpecularColourParam : EffectsDataSourceItemColourParam
{
    public EffectsDataSourceItemSpecularColourParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemSpecularColourParam(EffectsDataSourceItemSpecularColourParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemSpecularColourParam(this);
    }

    /// <summary>
    /// Reading back is the item's work; this only passes itself as this class.
    /// </summary>
    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
