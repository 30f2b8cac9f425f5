namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// An index mark in the index page's tree: a place in the document's text that refers to the
    /// topic above it.
    /// </summary>
    public class IndexMarkModel : EntryModel
    {
    }
}
