/*
 * The ambient light strength of an effect item, a number setting that keeps its own class through
 * cloning and reading back from the engine.
 */
namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The strength of the ambient light.
/// </summary>
public class EffectsDataSourceItemAmbientParam : EffectsDataSourceItemDoubleParam
{
    public EffectsDataSourceItemAmbientParam(IEffectsDataSourceItem parent) : base(parent, 0)
    {
    }

    public EffectsDataSourceItemAmbientParam(EffectsDataSourceItemAmbientParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemAmbientParam(this);
    }

    /// <summary>
    /// Passes itself to the item typed as this class.
    /// </summary>
    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
