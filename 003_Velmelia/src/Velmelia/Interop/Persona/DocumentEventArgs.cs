/*
 * Event arguments exposing the Document held in m_document.
 */
#nullable disable

namespace Velmelia.Interop.Persona;

public class DocumentEventArgs : DocumentEventBase
{
    private Document m_document;

    public Document Document => this.m_document;
}
