namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// One token of a glyph string, as a GlyphStringReflectedItem lists them.
    /// </summary>
    public class TokenModel
    {
    }
}
