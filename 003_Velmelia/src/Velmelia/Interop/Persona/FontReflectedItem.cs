namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The base of the items that pick a font. Each kind says whether the font's traits are part of
    /// the choice and whether the scheme colours are used to show it.
    /// </summary>
    public abstract class FontReflectedItem : ReflectedValueItemBase
    {
        /// <summary>
        /// False here; a kind that shows its fonts in the scheme colours overrides it.
        /// </summary>
        protected virtual bool ShouldUseSchemeColours() => false;

        /// <summary>
        /// Whether the traits (weight, style) are chosen along with the family.
        /// </summary>
        protected abstract bool ShouldIncludeTraits();
    }
}
