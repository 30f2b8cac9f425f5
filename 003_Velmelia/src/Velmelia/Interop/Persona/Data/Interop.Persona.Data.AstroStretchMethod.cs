namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Applied astro stretch method type.
    /// </summary>
    public enum AstroStretchMethod
    {
        /// <summary>
        /// Values follow declaration order, so new methods belong at the end to keep stored numbers
        /// stable.
        /// </summary>
        Neutral,
        Logarithmic,
        Arcsinh,
        Punchy,
    }
}
