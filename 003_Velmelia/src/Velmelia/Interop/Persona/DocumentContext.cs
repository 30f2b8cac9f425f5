/*
 * Adds read-only access to a privately held Document on top of DocumentContextBase.
 */
namespace Velmelia.Interop.Persona {
    public class DocumentContext : global::Velmelia.Interop.Persona.DocumentContextBase {

        private Document m_document;
        public Document Document {
            get { return m_document; }
        }

    }

}
