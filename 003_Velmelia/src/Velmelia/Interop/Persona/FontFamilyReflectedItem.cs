namespace Velmelia.Interop.Persona
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// A <see cref="FontReflectedItem"/> that only includes the font family, no traits.
    /// </summary>
    /// <seealso cref="Velmelia.Interop.Persona.Support.FontReflectedItem" />
    public class FontFamilyReflectedItem : FontReflectedItem
    {
        /// <inheritdoc />
        protected override bool ShouldUseSchemeColours() => true;

        /// <inheritdoc />
        protected override bool ShouldIncludeTraits() => false;
    }
}
