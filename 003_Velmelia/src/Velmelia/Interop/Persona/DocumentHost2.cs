/*
 * Adds a read-only Document property, backed by a private field, to DocumentHost2Base.
 */
namespace Velmelia.Interop.Persona;

public class DocumentHost2 : DocumentHost2Base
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
