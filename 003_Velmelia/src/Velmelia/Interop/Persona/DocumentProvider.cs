/*
 * Exposes a private Document field through a get-only Document property.
 */
namespace Velmelia.Interop.Persona
{
	public class DocumentProvider : DocumentProviderBase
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
