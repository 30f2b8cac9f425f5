/*
 * The shininess of the lit surface, a number setting whose class is all that sets it apart from
 * the light strengths.
 */
namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// How shiny the lit surface is.
/// </summary>
public class EffectsDataSourceItemShininessParam : EffectsDataSourceItemDoubleParam
{
    public EffectsDataSourceItemShininessParam(IEffectsDataSourceItem parent) : base(parent, 0)
    {
    }

    public EffectsDataSourceItemShininessParam(EffectsDataSourceItemShininessParam source) : base(source)
    {
    }

    /// <summary>
    /// Copies through the copy constructor, keeping the owner item and the modified flag.
    /// </summary>
    public override object Clone()
    {
        return new EffectsDataSourceItemShininessParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
