/*
 * Event arguments carrying a document, readable through a get-only property.
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona
{
    public partial class DocumentEventArgsBase : EventArgsBase
    {
        private Document m_document;

        public Document Document => m_document;
    }
}
