/*
 * Exposes a read-only Document property backed by the private m_document field.
 */
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona
{
	public class DocumentHolder5 : DocumentOwner
	{
		private Document m_document;

		public Document Document
		{
			get { return m_document; }
		}

	}
}
