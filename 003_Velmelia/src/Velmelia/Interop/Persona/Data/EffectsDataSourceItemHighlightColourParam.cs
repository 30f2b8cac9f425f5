/*
 * The highlight colour of an effect item, told apart from the other colour settings only by its
 * class.
 */
namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// The highlight colour of the lit effect.
/// </summary>
public class EffectsDataSourceItemHighlightColourParam : EffectsDataSourceItemColourParam
{
    public EffectsDataSourceItemHighlightColourParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    public EffectsDataSourceItemHighlightColourParam(EffectsDataSourceItemHighlightColourParam source) : base(source)
    {
    }

    /// <summary>
    /// Through the copy constructor, the copy keeps the colour, the owner item and the modified
    /// flag.
    /// </summary>
    public override object Clone()
    {
        return new EffectsDataSourceItemHighlightColourParam(this);
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
