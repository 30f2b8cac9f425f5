/*
 * The diffuse light strength of an effect item, a number setting set apart from the other
 * strengths only by its class.
 */
namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The strength of the diffuse light.
/// </summary>
public class EffectsDataSourceItemDiffuseParam : EffectsDataSourceItemDoubleParam
{
    public EffectsDataSourceItemDiffuseParam(IEffectsDataSourceItem parent) : base(parent, 0)
    {
    }

    public EffectsDataSourceItemDiffuseParam(EffectsDataSourceItemDiffuseParam source) : base(source)
    {
    }

    /// <summary>
    /// Built by the copy constructor, so the copy keeps the owner item and the modified flag.
    /// </summary>
    public override object Clone()
    {
        return new EffectsDataSourceItemDiffuseParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
