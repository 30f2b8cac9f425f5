/*
 * Extends DocumentBase with a read-only Document property backed by a private field.
 */
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona;

public class DocumentHolder7 : DocumentBase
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
