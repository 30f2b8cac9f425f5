/*
 * A document context that exposes its stored document through a read-only property.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Settings;
using Kernel;


namespace Velmelia.Interop.Persona
{
    public class DocumentContext2 : DocumentContextBase
    {
        private Document m_document;

        public Document Document => m_document;
    }


}
