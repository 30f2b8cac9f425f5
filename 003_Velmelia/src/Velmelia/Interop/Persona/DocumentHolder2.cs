/*
 * Exposes its held Document through a read-only property with no setter.
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona
{
	public  class DocumentHolder2
		: DocumentHostBase
	{
		public Document Document 
		{
            get
			{
                return m_document;
			}
		}

        private Document m_document;
    }
}
