/*
 * Holds a Document and exposes it through a read-only property.
 */
namespace Velmelia.Interop.Persona
{
	public class DocumentHost3 : DocumentHostBase2
	{
		private Document m_document;

		public Document Document
		{
			get
			{
				return m_document;
			}
		}
	}
}
