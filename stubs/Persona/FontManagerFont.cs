// Stands in for the native engine: a font that the engine's font manager lists, with the family
// and style it substitutes. The stand-in lists no font: each name reads empty.
namespace Velmelia.Interop.Persona.Data
{
    public class FontManagerFont
    {
        private readonly FontManagerFamily m_substitutionFamily = new FontManagerFamily();
        private readonly FontManagerStyle m_substitutionStyle = new FontManagerStyle();

        public string Name
        {
            get { return string.Empty; }
        }

        public string Status
        {
            get { return string.Empty; }
        }

        public FontManagerFamily SubstitutionFamily
        {
            get { return m_substitutionFamily; }
        }

        public FontManagerStyle SubstitutionStyle
        {
            get { return m_substitutionStyle; }
        }
    }

    public class FontManagerFamily
    {
        public string Name
        {
            get { return string.Empty; }
        }
    }

    public class FontManagerStyle
    {
        public string Style
        {
            get { return string.Empty; }
        }
    }
}
