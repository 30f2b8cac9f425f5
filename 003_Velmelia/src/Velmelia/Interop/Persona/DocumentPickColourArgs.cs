/*
 * Pick-colour notification arguments that also expose a Document, read-only to callers.
 */
using Kernel;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona;

public class DocumentPickColourArgs : PickColourNotificationArgs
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
