namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One place in the document's text found while the index page looks for a topic in the
    /// document; the page can show it or mark it (or take its mark away).
    /// </summary>
    public class FindResultViewModel
    {
    }
}
