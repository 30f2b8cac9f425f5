// Stands in for the native engine: the set of colour profiles that the engine converts colours
// with. It keeps the document it was made for and converts nothing.
namespace Velmelia.Interop.Persona.UserInterface
{
    public class ColourProfiles
    {
        private readonly Document m_document;

        public ColourProfiles()
        {
        }

        public ColourProfiles(Document document)
        {
            m_document = document;
        }
    }
}
