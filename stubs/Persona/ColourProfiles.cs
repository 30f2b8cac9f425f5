// Stands in for the native engine: the set of colour profiles that the engine converts colours
// with. It keeps the document it was made for and converts nothing; disposing it lets the document
// go, as the engine releases its profiles.
namespace Velmelia.Interop.Persona.UserInterface
{
    public class ColourProfiles : System.IDisposable
    {
        private Document m_document;

        public ColourProfiles()
        {
        }

        public ColourProfiles(Document document)
        {
            m_document = document;
        }

        public void Dispose()
        {
            m_document = null;
        }
    }
}
