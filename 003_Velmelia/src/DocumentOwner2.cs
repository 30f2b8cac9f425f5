using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Base for types that expose the Document they belong to.
    /// </summary>
    public class DocumentOwner2 : Velmelia.Interop.Persona.DocumentObjectBase
    {
        private Document m_document;
        public Document Document { get { return m_document; } }
    }
}
