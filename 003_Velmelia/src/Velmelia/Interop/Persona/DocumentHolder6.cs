/*
 * Holds a Document and exposes it through a read-only Document property.
 */
namespace Velmelia.Interop.Persona
{

    public class DocumentHolder6 : DocumentItemBase
    {
        private Document m_document;
        public Document Document { get { return m_document; } }
    }
}
