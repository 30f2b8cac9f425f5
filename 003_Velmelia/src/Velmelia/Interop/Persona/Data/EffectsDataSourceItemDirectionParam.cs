/*
 * The light direction of an effect item, an angle held as a number setting; the class alone tells
 * it apart from the light strengths.
 */
namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The direction of the light, as an angle.
/// </summary>
public class EffectsDataSourceItemDirectionParam : EffectsDataSourceItemDoubleParam
{
    public EffectsDataSourceItemDirectionParam(IEffectsDataSourceItem parent) : base(parent, 0)
    {
    }

    public EffectsDataSourceItemDirectionParam(EffectsDataSourceItemDirectionParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemDirectionParam(this);
    }

    /// <summary>
    /// Reading back is the item's work; this only passes itself as this class.
    /// </summary>
    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
