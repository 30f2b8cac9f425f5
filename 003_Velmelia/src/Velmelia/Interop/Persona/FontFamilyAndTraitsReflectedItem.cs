namespace Velmelia.Interop.Persona
{
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// A <see cref="T:Velmelia.Interop.Persona.Support.FontReflectedItem"/> that includes font traits.
    /// </summary>
    /// <seealso cref="T:Velmelia.Interop.Persona.Support.FontReflectedItem" />
    public class FontFamilyAndTraitsReflectedItem : FontReflectedItem
    {
        /// <inheritdoc />
        protected override bool ShouldIncludeTraits() => true;
    }
}
