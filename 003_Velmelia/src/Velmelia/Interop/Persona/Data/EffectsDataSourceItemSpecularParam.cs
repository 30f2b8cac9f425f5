/*
 * The specular light strength of an effect item, a number setting kept apart from the ambient and
 * diffuse strengths only by its class.
 */
namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The strength of the specular light.
/// </summary>
public class EffectsDataSourceItemSpecularParam : EffectsDataSourceItemDoubleParam
{
    public EffectsDataSourceItemSpecularParam(IEffectsDataSourceItem parent) : base(parent, 0)
    {
    }

    public EffectsDataSourceItemSpecularParam(EffectsDataSourceItemSpecularParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemSpecularParam(this);
    }

    /// <summary>
    /// Passes itself to the item typed as this class.
    /// </summary>
    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
