namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One hyperlink of the document, as the hyperlinks page lists it.
    /// </summary>
    public partial class HyperlinkEntry
    {
    }
}
